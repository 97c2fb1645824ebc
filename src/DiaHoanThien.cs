/*
 * Runs a plate that receives cooked food. On start it bounces onto thot, then turns on its
 * collider and re-arms the pan's KeoChaoLenBep drag with hd as that script's second hint. When the
 * object named ObjChao (the pan) touches it, the pan is tilted over posdo and thucanxuong moves
 * the food into the plate. When the object named caChin touches it, the fish slides onto its spot
 * and sangan and chuyensangAn finish the step.
 */
using UnityEngine;
using System.Collections;

public class DiaHoanThien : MonoBehaviour {
	public GameObject thot;
	public GameObject thucAntrenchao;
	public GameObject hd;
	public GameObject mangtrongdia;
	public GameObject ObjChao;
	public GameObject posdo;
	public GameObject bttatbep;
	public GameObject cachin;
	public GameObject cachintrongdia;
	public GameObject backchuyen;
	GameObject effect;
	// Use this for initialization
	void Start () {
		// Every Instantiate below uses this prefab, so the Star2 resource must exist; Unity's
		// Instantiate throws when given a null original.
		effect =Resources.Load ("Star2",typeof(GameObject)) as GameObject;
		iTween.MoveTo (transform.gameObject, iTween.Hash ("position", thot.transform.position,"time",1.0f, "easetype", iTween.EaseType.easeOutBounce));
		StartCoroutine (tiep());
	}
	/// <summary>
	/// The two half-second waits add up to the 1.0 s bounce, so the plate only becomes a drop
	/// target once it has landed.
	/// </summary>
	IEnumerator tiep(){
		yield return new WaitForSeconds (0.5f);
		ControllerSound.sound.Amthanh (4);
		yield return new WaitForSeconds (0.5f);
		GetComponent<Collider2D> ().enabled = true;
		ObjChao.GetComponent<KeoChaoLenBep> ().hd2 = hd;
		ObjChao.GetComponent<KeoChaoLenBep> ().khoidong ();
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "ObjChao") {
			hd.SetActive(false);
			// Clearing keo and the pan's collider stops the pan's own OnMouseUp from tweening it
			// back to where its drag began.
			other.GetComponent<KeoChaoLenBep>().keo = false;
			other.GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(1);
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", posdo.transform.position,"time",0.5f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3(0,0,-65.3f),"time",0.5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (thucanxuong ());
		}
		if (other.gameObject.name == "caChin") {
			ControllerSound.sound.Amthanh(1);
			hd.SetActive(false);
			// Only this branch disables the plate's collider; after the pan branch it stays
			// enabled.
			GetComponent<Collider2D>().enabled=false;
			other.GetComponent<KeoCaChin>().keo=false;
			other.GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(1);
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", cachintrongdia.transform.position,"time",0.5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (sangan ());
			StartCoroutine (chuyensangAn ());
		}
	}
	IEnumerator sangan(){
		yield return new WaitForSeconds (1);
		backchuyen.SetActive (true);
	}
	/// <summary>
	/// Started with sangan when the cooked fish lands: once it has moved onto its spot, the plate's
	/// own fish takes its place.
	/// </summary>
	IEnumerator chuyensangAn(){
		yield return new WaitForSeconds (0.5f);
		ControllerAniTien.tientien.TienCuoi ();
		Destroy (cachin.gameObject);
		Instantiate (effect, transform.position, Quaternion.identity);
		cachintrongdia.SetActive (true);
	}
	/// <summary>
	/// After the pan lands, 0.5 s goes to the tilt. Then for 2 s the food shrinks to zero and
	/// slides into mangtrongdia while that grows. The effect plays and the pan is removed, and 1 s
	/// later the stove is switched off: 3.5 s in all.
	/// </summary>
	IEnumerator thucanxuong(){
		yield return new WaitForSeconds (0.5f);
		ControllerSound.sound.Amthanh (2);
		iTween.MoveTo (thucAntrenchao.gameObject, iTween.Hash ("position", mangtrongdia.transform.position,"time",2.0f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (thucAntrenchao.gameObject, iTween.Hash ("scale", new Vector3(0,0,0),"time",2.0f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (mangtrongdia.gameObject, iTween.Hash ("scale", new Vector3(1,1,0),"time",2.0f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		ControllerAniTien.tientien.TienCuoi ();
		Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (ObjChao.gameObject);
		yield return new WaitForSeconds (1);
		bttatbep.GetComponent<BtOnOffMay> ().tatbep ();
	}
}
