/*
 * Plate trigger that accepts the object named CaHoi. It parents that object to the plate, resets
 * its scale, rotation and sorting order, stops its drag, collider and Animator, and slides it to
 * the plate's centre. After the Star2 effect and 1 s more, it removes its own DiaCaBanDau
 * component and enables slat's KeoCacVatLv9 and boxMuoiRac's collider.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class DiaCaBanDau : MonoBehaviour
{
	public GameObject slat;
	public GameObject hdDatVat;
	public GameObject boxMuoiRac;
	private GameObject effect;
	void Start()
	{	
		effect = (GameObject)Resources.Load ("Star2", typeof(GameObject));
	}
	void Update()
	{	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "CaHoi") {
			ControllerSound.sound.Amthanh (1);
			GetComponent<Collider2D> ().enabled = false;
			hdDatVat.SetActive (false);
			other.transform.SetParent (this.gameObject.transform);
			// Set after SetParent, so the scale is relative to the plate; z is set to 0.
			other.transform.localScale = new Vector3 (1f, 1f, 0);
				other.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Animator> ().enabled = false;
		    other.GetComponent<KeoCacVatLv9>().keo = false;
			other.transform.localEulerAngles = new Vector2 (0, 0);
			other.GetComponent<SpriteRenderer> ().sortingOrder = 17;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", this.gameObject.transform.position, "time", .5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (chuyen ());
		}
	
	}

	IEnumerator chuyen(){
		yield return new WaitForSeconds (0.5f);
		Instantiate (effect, transform.position, Quaternion.identity);
		ControllerAniTien.tientien.TienCuoi ();

		yield return new WaitForSeconds (1f);
		Destroy (GetComponent<DiaCaBanDau> ());
		slat.GetComponent<KeoCacVatLv9> ().enabled = true;
		boxMuoiRac.GetComponent<Collider2D> ().enabled = true;
	}

}
