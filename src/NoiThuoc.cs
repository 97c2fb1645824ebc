/*
 * Runs the pot in a potion-mixing step. One second after Start it enables the collider of every
 * ingredient in cacthuoc, then reacts to whatever enters its trigger. An object tagged "thuocsai"
 * gets kodung called on it. An object named thuoc2, thuoc5 or thuoc7 goes through a two-stage
 * drop: it spins to poss1, then shrinks into poss2 while an effect plays. The pot's own collider
 * is off for the whole drop, so only one ingredient is taken at a time, and muong is shown when
 * the third accepted drop finishes.
 */
using UnityEngine;
using System.Collections;

public class NoiThuoc : MonoBehaviour {
	
	/// <summary>
	/// Ingredients whose colliders are turned on by batdaupha after the one-second delay.
	/// </summary>
	public GameObject[] cacthuoc;
	public GameObject hd;
	public GameObject bot;
	public GameObject tichthuoc2;
	public GameObject tichthuoc5;
	public GameObject tichthuoc7;
	public GameObject muong;
	public Transform poss1;
	public Transform poss2;
	/// <summary>
	/// Number of ingredients accepted so far. It is incremented on entry and checked against 3 at
	/// the end of each drop animation.
	/// </summary>
	int Counts;
	/// <summary>
	/// Prefab loaded from Resources as "effectxong" and spawned at poss2 for each accepted
	/// ingredient.
	/// </summary>
	GameObject effect;
	
	void Start () {
		hd.SetActive (true);
		bot.SetActive (true);
		effect =Resources.Load ("effectxong",typeof(GameObject)) as GameObject;

		StartCoroutine (batdaupha());
	}
	/// <summary>
	/// Waits one second before enabling each ingredient's collider, so nothing can be picked up or
	/// dropped in during the first second.
	/// </summary>
	IEnumerator batdaupha()
	{
		yield return new WaitForSeconds (1);
		for (int i =0; i<cacthuoc.Length; i++)
		{
			cacthuoc[i].GetComponent<Collider2D>().enabled=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// The first drop of any kind destroys hint hd, and the null checks keep later drops from
	/// touching it again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "thuocsai") {
			if (hd != null){
				Destroy(hd.gameObject);
			}
			other.GetComponent<KeoThuocVaoNoi>().kodung ();
		}

		if (other.gameObject.name == "thuoc2") {
			Counts ++;
			if (hd != null){
				Destroy(hd.gameObject);
			}
			// Clearing keoo and disabling the Animator stops the drag and any idle animation so
			// iTween alone moves the item. Disabling this collider blocks a second ingredient
			// until thuoc2vao turns it back on.
			other.GetComponent<KeoThuocVaoNoi> ().keoo = false;
			other.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled=false;
			// Both tweens last 0.3 s, matching the first wait in thuoc2vao. The 720-degree target
			// spins the item two full turns on its way to poss1.
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", poss1.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (thuoc2vao(other.gameObject));
		}
		// Same sequence as thuoc2, finishing in thuoc5vao.
		if (other.gameObject.name == "thuoc5") {
			Counts ++;
			if (hd != null){
				Destroy(hd.gameObject);
			}
			other.GetComponent<KeoThuocVaoNoi> ().keoo = false;
			other.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled=false;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", poss1.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (thuoc5vao(other.gameObject));
		}
		// Same sequence as thuoc2, finishing in thuoc7vao.
		if (other.gameObject.name == "thuoc7") {
			Counts ++;
			if (hd != null){
				Destroy(hd.gameObject);
			}
			other.GetComponent<KeoThuocVaoNoi> ().keoo = false;
			other.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled=false;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", poss1.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 720), "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (thuoc7vao(other.gameObject));
		}
	}
	/// <summary>
	/// Second stage of the drop, started 0.3 s after the spin. It spawns the effect, then moves the
	/// item to poss2 while scaling it to zero over 0.3 s. It then reveals tichthuoc2, re-enables
	/// the pot and destroys the item. Because drops are serialized, Counts goes 1, 2, 3 over three
	/// drops, so muong is shown by the coroutine finishing the third drop.
	/// </summary>
	IEnumerator thuoc2vao(GameObject thuoc2)
	{
		yield return new WaitForSeconds (0.3f);
		Instantiate (effect, poss2.transform.position, Quaternion.identity);
		iTween.MoveTo (thuoc2.gameObject, iTween.Hash ("position", poss2.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (thuoc2.gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		tichthuoc2.SetActive (true);
		gameObject.GetComponent<Collider2D>().enabled=true;
		Destroy (thuoc2.gameObject);
		if (Counts == 3) {
			muong.SetActive (true);
		}
	}
	/// <summary>
	/// Same as thuoc2vao, but reveals tichthuoc5.
	/// </summary>
	IEnumerator thuoc5vao(GameObject thuoc5)
	{
		yield return new WaitForSeconds (0.3f);
		Instantiate (effect, poss2.transform.position, Quaternion.identity);
		iTween.MoveTo (thuoc5.gameObject, iTween.Hash ("position", poss2.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (thuoc5.gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		tichthuoc5.SetActive (true);
		gameObject.GetComponent<Collider2D>().enabled=true;
		Destroy (thuoc5.gameObject);
		if (Counts == 3) {
			muong.SetActive (true);
		}
	}
	/// <summary>
	/// Same as thuoc2vao, but reveals tichthuoc7.
	/// </summary>
	IEnumerator thuoc7vao(GameObject thuoc7)
	{
		yield return new WaitForSeconds (0.3f);
		Instantiate (effect, poss2.transform.position, Quaternion.identity);
		iTween.MoveTo (thuoc7.gameObject, iTween.Hash ("position", poss2.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (thuoc7.gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		tichthuoc7.SetActive (true);
		gameObject.GetComponent<Collider2D>().enabled=true;
		Destroy (thuoc7.gameObject);
		if (Counts == 3) {
			muong.SetActive (true);
		}
	}
}
