/*
 * Opens the weed-pulling step. It flies tien to its target over 3 s and slides the menu bar in.
 * After 2 s it starts the co animators, enables this object's collider and shows hint hd. A click
 * then raises thungrac, removes the hint, and half a second later makes every co grabbable before
 * destroying this box.
 */
using UnityEngine;
using System.Collections;

public class boxBuocNhoCo : MonoBehaviour {
	public GameObject hd;
	public GameObject thungrac;
	public GameObject posthunglen;
	public GameObject tien;
	public GameObject posTarGetTien;
	public GameObject thanhmenu;
	public GameObject posStartMenu;
	public GameObject[]co;
	void Start () 
	{
		tien.GetComponent<Animator> ().SetTrigger ("bay");
		iTween.MoveTo (tien.gameObject, iTween.Hash ("position", posTarGetTien.transform.position, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (thanhmenu.gameObject, iTween.Hash ("position", posStartMenu.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
		StartCoroutine (nextnext());
	}
	IEnumerator nextnext()
	{
		yield return new WaitForSeconds(2);
		for(int i=0; i< co.Length; i++)
		{
			co[i].GetComponent<Animator>().enabled=true;
		}
		GetComponent<Collider2D>().enabled=true;
		hd.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Clicks do nothing until nextnext enables the collider, and turning it off right away
		// makes the click count only once.
		if (GetComponent<Collider2D>().enabled) {
			ControllerSound.sound.Amthanh(0);
			GetComponent<Collider2D>().enabled = false;
			iTween.MoveTo (thungrac.gameObject, iTween.Hash ("position", posthunglen.transform.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
			Destroy (hd.gameObject);
			Invoke ("batcodeco", 0.5f);
		}
	}
	/// <summary>
	/// Runs after the 0.5 s rise of the bin has finished, then destroys this box, which is no
	/// longer needed.
	/// </summary>
	void batcodeco()
	{
		for(int a=0; a< co.Length; a++)
		{
			co[a].GetComponent<Collider2D>().enabled=true;
		}
		thungrac.GetComponent<Animator>().enabled=true;
		Destroy (gameObject);
	}
}
