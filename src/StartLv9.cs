/*
 * Opens level 9. It flies the coin character to this object over 1.5 s, then enables its audio and
 * fires the noi trigger, enables ca's drag script 3 s later, and stops the character 3 s after
 * that.
 */
using System.Collections;
using UnityEngine;
public class StartLv9 : MonoBehaviour {
	public GameObject tien;
	public GameObject ca;


	// Use this for initialization
	void Start () {
		ControllerAniTien.tientien.TienBay ();
		iTween.MoveTo(tien.gameObject, iTween.Hash("position", this.gameObject.transform.position,"time", 1.5f,"easetype",iTween.EaseType.linear));

		StartCoroutine(batdau());
	}

	/// <summary>
	/// Times are from Start: 1.5 s talk, 4.5 s drag enabled, 7.5 s TienDung.
	/// </summary>
	IEnumerator batdau (){
		yield return new WaitForSeconds (1.5f);

		tien.GetComponent<AudioSource>().enabled = true;
		tien.GetComponent<Animator> ().SetTrigger ("noi");
		

		yield return new WaitForSeconds (3f);
	
		ca.GetComponent<KeoCacVatLv9>().enabled = true;

		yield return new WaitForSeconds (3f);
		
		ControllerAniTien.tientien.TienDung ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
