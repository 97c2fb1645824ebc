/*
 * Counts physics steps while the object named DauAn overlaps this area. At 80 the bottle is
 * destroyed and the reward plays. 1.3 s later the stove slides to posBep, thothot is hidden and
 * the pan's KeoChaoLenBep drag is enabled, and then this object removes itself.
 */
using UnityEngine;
using System.Collections;

public class DoDauAnMangTay : MonoBehaviour {
	public GameObject hd;
	public GameObject muoieffect;
	public GameObject datchaolenbep;
	public GameObject bep;
	public GameObject thothot;
	GameObject effect;
	public Transform posBep;
	public Sprite chaidung;
	public Sprite chainghieg;
	/// <summary>
	/// Overlap steps counted across all visits; it is never reset, so leaving early does not lose
	/// progress.
	/// </summary>
	int dem=0;
	// Use this for initialization
	void Start () {
		effect =Resources.Load ("Star2",typeof(GameObject)) as GameObject;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "DauAn") {
			hd.SetActive(false);
			other.GetComponent<Animator>().enabled=false;
			other.GetComponent<SpriteRenderer> ().sprite = chainghieg;
			muoieffect.SetActive (true);
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.name == "DauAn") {
			other.GetComponent<SpriteRenderer> ().sprite = chaidung;
			muoieffect.SetActive (false);
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "DauAn") {
			dem++;
			// Equality is enough because the collider is disabled right after, so the count stops
			// at 80.
			if (dem == 80) {
				ControllerAniTien.tientien.TienCuoi ();
				Destroy(other.gameObject);
				hd.SetActive(false);
				Instantiate (effect, transform.position, Quaternion.identity);
				GetComponent<Collider2D>().enabled=false;
				StartCoroutine(buoctiep());
			}
		}
	}
	IEnumerator buoctiep(){
		yield return new WaitForSeconds(1.3f);
		ControllerSound.sound.Amthanh (4);
		thothot.GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (bep.gameObject, iTween.Hash ("position", posBep.position,"time",0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		datchaolenbep.GetComponent<KeoChaoLenBep> ().enabled = true;
		Destroy (gameObject);
	}
}
