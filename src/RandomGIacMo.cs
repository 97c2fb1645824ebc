/*
 * Scales this object up with a bounce, then after a second picks a random index, stores it in
 * boxNhanQua.id on boxnhan and grows the matching entry of cacdochoi. A second later it swaps
 * miengthuong for MiengCuoi with a star effect and enables hopQua on btHopQua.
 */
using UnityEngine;
using System.Collections;

public class RandomGIacMo : MonoBehaviour {
	public GameObject MiengCuoi,miengthuong,btHopQua,boxnhan;
	public GameObject[] cacdochoi;
	GameObject effect;
	// Use this for initialization
	void Start () {

		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
		iTween.ScaleTo(transform.gameObject, iTween.Hash(
			"scale",new Vector3(5,5,0),
			"time",0.8f,
			"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine (batvat ());
	}
	IEnumerator batvat(){
		yield return new WaitForSeconds (1);
		ControllerSound.sound.Amthanh (3);
		// Random.Range with int arguments excludes the upper bound, so nub is 0 to 4.
		int nub = Random.Range (0, 5);
		boxnhan.GetComponent<boxNhanQua> ().id = nub;
		// Only the entry whose index equals nub is scaled; if nub is not below cacdochoi.Length,
		// nothing grows.
		for (int i = 0; i < cacdochoi.Length; i++) {
			if (nub == i) {
				iTween.ScaleTo (cacdochoi [nub].gameObject, iTween.Hash (
				         "scale", new Vector3 (0.5f, 0.5f, 0), 
				         "time", 0.5f,
				         "easetype", iTween.EaseType.easeOutBounce));
			}
		}
		yield return new WaitForSeconds (1);
		Instantiate(effect,MiengCuoi.transform.position,Quaternion.identity);
		miengthuong.SetActive (false);
		MiengCuoi.SetActive (true);
		btHopQua.GetComponent<hopQua> ().enabled = true;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
