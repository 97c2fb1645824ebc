/*
 * Tab button for the NhomNgoc group. A press plays a sound, locks itself and each button in
 * Btconlai, and hides the NhomLongVu, NhomCanh and NhomHoa groups. NhomNgoc shows after 0.5 s, and
 * all buttons unlock 0.5 s later.
 */
using UnityEngine;
using System.Collections;

public class BtMenuChonNgoc : MonoBehaviour {
	public GameObject[] Btconlai;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh(4);
			GetComponent<Collider2D> ().enabled = false;
			for (int i = 0; i < Btconlai.Length; i++) {
				Btconlai[i].GetComponent<Collider2D>().enabled= false;
				// Every entry in Btconlai must have both a Collider2D and an Animator.
				Btconlai[i].GetComponent<Animator>().enabled= false;
			}
			NhomLongVu.longlong.hide();
			NhomCanh.Canhgay.hide();
			NhomHoa.hoaGay.hide();
			StartCoroutine(next());
		}
	}
	IEnumerator next(){
		yield return new WaitForSeconds (0.5f);
		NhomNgoc.ngocgay.show ();
		yield return new WaitForSeconds (0.5f);
		GetComponent<Collider2D> ().enabled = true;
		for (int i = 0; i < Btconlai.Length; i++) {
			Btconlai[i].GetComponent<Collider2D>().enabled= true;
			Btconlai[i].GetComponent<Animator>().enabled= true;
		}
	}
}
