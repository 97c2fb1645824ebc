/*
 * On Start it slides thanhchonvn and backvm into place, then after one second turns on
 * KeoCacLylv10 for each piece in cacmanh. Each call to dem counts one piece. The fifth call shows
 * sao and, two seconds later, activates boxtraovuongmien and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class popUpVuongMien : MonoBehaviour {

	public static popUpVuongMien mienmien;
	public GameObject backvm;
	public GameObject thanhchonvn;
	public GameObject sao;
	public GameObject boxtraovuongmien;

	public Transform posback;
	public Transform posthanh;
	public GameObject[] cacmanh;

	private int counts;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
		mienmien = this;

		ControllerSound.sound.Amthanh(3);
		iTween.MoveTo(thanhchonvn.gameObject,iTween.Hash("position",posthanh.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(backvm.gameObject,iTween.Hash("position",posback.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine (batcode ());
	}
	IEnumerator batcode(){
		yield return new WaitForSeconds (1);
		for (int i = 0; i < cacmanh.Length; i++) {
			cacmanh [i].GetComponent<KeoCacLylv10> ().enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void dem(){
		counts++;
		// Only the exact value 5 triggers this, so calls after the fifth do nothing more.
		if (counts == 5) {
			sao.SetActive (true);
			Invoke("next",2);
		}
	}
	void next(){
		boxtraovuongmien.SetActive (true);
		Destroy (gameObject);
	}
}
