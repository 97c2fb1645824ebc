/*
 * Handles items dragged into this trigger. Objects tagged hoaqua slide to this box and shrink
 * while mieng plays its an trigger. The cocNuoc object moves to poscoc, nuoc drains, be plays Cuoi
 * and ketthuc appears. Each accepted item stops its KeoCacVatLv9 drag and turns off its own
 * collider and mieng's collider. For each hoaqua item, batbox runs 1.5 s later, turns this box's
 * collider on, and on the third item enables dragging of cocNuoc, so the cup step opens only after
 * three items.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class BoxMiengBe : MonoBehaviour
{
	public GameObject hd;
	public GameObject be;
	public GameObject hdlayCa;
	public GameObject cocNuoc;
	public GameObject hdCoc;
	public GameObject poscoc;
	public GameObject nuoc;
	public GameObject mieng;
	public GameObject ketthuc;
	private GameObject effect;
	/// <summary>
	/// Number of hoaqua items accepted; batbox compares it with 3.
	/// </summary>
	private int dem;
	void Start()
	{
		effect = (GameObject)Resources.Load ("Star2", typeof(GameObject));
	}
	void Update()
	{	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "hoaqua") {
			ControllerSound.sound.Amthanh (6);
			dem += 1;
			hd.SetActive (false);

			if (hdlayCa != null) {
				Destroy (hdlayCa.gameObject);
			}

			mieng.GetComponent<Animator> ().SetTrigger ("an");
			other.GetComponent<KeoCacVatLv9> ().keo = false;
			other.GetComponent<Collider2D> ().enabled = false;
			mieng.GetComponent<Collider2D> ().enabled = false;
			// The move takes 0.5 s and the shrink takes 1 s, so the item reaches the box centre
			// while it is still half size.
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", this.gameObject.transform.position, "time", .5f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (other.gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 1f, "easetype", iTween.EaseType.linear));
			StartCoroutine (chuyen ());
			// 1.5 s equals the two waits in chuyen (1 s + 0.5 s), so batbox runs just as the VoTay
			// trigger fires.
			Invoke ("batbox", 1.5f);
		}

		if (other.gameObject == cocNuoc) {
			ControllerSound.sound.Amthanh (6);
			hd.SetActive (false);
			other.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<KeoCacVatLv9> ().keo = false;
			mieng.GetComponent<Animator> ().SetTrigger ("an");
			mieng.GetComponent<Collider2D> ().enabled = false;
			if (hdCoc != null) {
				Destroy (hdCoc.gameObject);
			}

			iTween.MoveTo (other.gameObject, iTween.Hash ("position", poscoc.transform.position, "time", .5f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (other.gameObject, iTween.Hash ("scale", new Vector3 (0.6f, 0.6f, 0), "time", .5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (uong ());
		}

	}

	IEnumerator uong()
	{
		// Waits for the 0.5 s move to poscoc to finish before nuoc starts its 2 s shrink.
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (nuoc.gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		mieng.GetComponent<Animator> ().SetTrigger ("macdinh");
		Destroy (cocNuoc.gameObject);
		Instantiate (effect, transform.position, Quaternion.identity);
		be.GetComponent<Animator> ().SetTrigger ("Cuoi");
		ControllerSound.sound.battiengbecuoi ();
		yield return new WaitForSeconds (3f);
		ketthuc.SetActive (true);
	}

	IEnumerator chuyen()
	{
		yield return new WaitForSeconds (1f);
		Instantiate(effect,transform.position, Quaternion.identity);
		mieng.GetComponent<Animator> ().SetTrigger ("macdinh");
		yield return new WaitForSeconds (0.5f);
		be.GetComponent<Animator> ().SetTrigger ("VoTay");
		ControllerSound.sound.battiengbecuoi ();

	}

	void batbox()
	{
		GetComponent<Collider2D> ().enabled = true;
		if (dem == 3) {
			cocNuoc.GetComponent<KeoCacVatLv9> ().enabled = true;
		}

	}
}
