/*
 * Runs an intro and then waits for a single tap. Start loads "Star2", sets the fairy animation to
 * flying and moves this object to posStartTien over two seconds. bamdc then shows the hint,
 * switches to the smile animation and enables the collider. A tap runs tiep: phep flies and spins
 * onto miengbe and the effect appears. Then mandem is shown, and one second later bg2 is shown and
 * bg1 is destroyed.
 */
using UnityEngine;
using System.Collections;

public class StartBe : MonoBehaviour {
	public Transform posStartTien;
	public GameObject phep;
	public GameObject mandem;
	public GameObject bg2;
	public GameObject bg1;
	public GameObject hd;
	public GameObject miengbe;
	GameObject effect;
	void Start () {
		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
		ControllerAniTien.tientien.TienBay ();
		iTween.MoveTo (gameObject, iTween.Hash ("position", posStartTien.position, "time", 2f, "easetype", iTween.EaseType.linear));
		StartCoroutine (bamdc ());
	}
	IEnumerator bamdc(){
		yield return new WaitForSeconds (2f);
		hd.SetActive (true);
		ControllerAniTien.tientien.TienCuoi ();
		// The collider stays off until the two second entry move has finished, so a tap can't
		// start the spell early.
		GetComponent<Collider2D> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled == true) {
			// The collider is disabled first, so the sequence runs once per tap-enable.
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (0);
			hd.SetActive (false);
			ControllerAniTien.tientien.Phep ();
			phep.SetActive (true);
			StartCoroutine (tiep ());
		}
	}
	IEnumerator tiep(){
		yield return new WaitForSeconds (0.6f);
		phep.transform.SetParent(gameObject.transform);
		// SetParent keeps phep's world scale by changing its local scale, so the scale is reset to
		// 1 to match this object's scale.
		phep.transform.localScale = new Vector3 (1f, 1f, 1f);
		iTween.MoveTo (phep.gameObject, iTween.Hash ("position", miengbe.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
		// 720 degrees on z is two full turns, timed to end with the one second move.
		iTween.RotateTo (phep.gameObject, iTween.Hash ("rotation", new Vector3 (0f, 0f,720), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// The effect spawns at this object's position, not at miengbe where phep lands.
		Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (phep.gameObject);
		ControllerAniTien.tientien.TienCuoi ();
		yield return new WaitForSeconds (1f);
		mandem.SetActive (true);
		yield return new WaitForSeconds (1f);
		bg2.SetActive (true);
		Destroy (bg1.gameObject);
	}
}
