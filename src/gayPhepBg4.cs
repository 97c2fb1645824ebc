/*
 * Runs the closing step, one spell cast on be. batdau waits one second, flies tien to posTien,
 * switches to the smile animation and shows the hint at three seconds. A tap disables the
 * collider, shows Phep and plays the fairy's spell animation. phepp then parents Phep to be and
 * moves it toward be, destroying it after one second. Then be laughs, the tears and the frown are
 * removed, the smile is shown and ketthuc is activated two seconds later.
 */
using UnityEngine;
using System.Collections;

public class gayPhepBg4 : MonoBehaviour {
	public GameObject hd;
	public GameObject Phep;
	public GameObject tien;
	public GameObject be;
	public GameObject ketthuc;
	public GameObject nuocmat;
	public GameObject miegmeo;
	public GameObject miengcuoi;
	public Transform posTien;
	private Vector3 posStart;
	private Vector2 offset;
	public bool keo;
	void Start () {
		StartCoroutine (batdau ());
	}
	IEnumerator batdau(){
		yield return new WaitForSeconds (1f);
		ControllerAniTien.tientien.TienBay ();
		iTween.MoveTo (tien.gameObject, iTween.Hash ("position", posTien.position, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		ControllerAniTien.tientien.TienCuoi ();
		yield return new WaitForSeconds (1f);
		hd.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled==true){
			// The collider is disabled at once, so only the first tap casts the spell.
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (4);
			Phep.SetActive (true);
			// hd is null-checked because the hint may not have been assigned or may already be
			// gone.
			if (hd != null) {
				hd.SetActive (false);
			}
			ControllerAniTien.tientien.Phep ();
			StartCoroutine (phepp ());
		}
	}
	IEnumerator phepp(){
		yield return new WaitForSeconds (0.6f);
		// Parenting Phep to be makes it follow be if be moves during the flight.
		Phep.transform.SetParent(be.transform);
		iTween.MoveTo (Phep.gameObject, iTween.Hash ("position", be.transform.position, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		Destroy (Phep.gameObject);
		be.GetComponent<Animator> ().SetTrigger ("Cuoi");
		Destroy (nuocmat.gameObject);
		Destroy (miegmeo.gameObject);
		miengcuoi.SetActive (true);
		ControllerSound.sound.battiengbecuoi ();
		yield return new WaitForSeconds (2f);
		ketthuc.SetActive (true);
	}
}
