/*
 * Turns one press into a timed menu change. The press is taken only while this object's collider
 * is on. Coroutine tat then bounces the button and slides menu onto menuNiengRang's spot. Next it
 * slides menuNiengRang to posStartMenu and pops five nut buttons in turn, making all of them
 * clickable only at the end. DiaTrongRang enables this component when its own sequence finishes.
 */
using UnityEngine;
using System.Collections;



public class BtNiengRang : MonoBehaviour {
	public GameObject menu;
	public GameObject menuNiengRang;
	public GameObject hd;
	public GameObject posStartMenu;
	private int dem;
	public GameObject[] nut;
	// Use this for initialization
	void Start () {
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}

	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown () {
		// The collider acts as a latch: it is switched off below and nothing after Start turns it
		// back on, so later presses are ignored.
		if (GetComponent<Collider2D> ().enabled == true) {


			ControllerSound.sound.Amthanh (0);

			hd.SetActive (false);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().enabled = false;
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
			StartCoroutine (tat ());
		
		}
	}


	/// <summary>
	/// Fixed waits put the whole run at about 2.2 s: 0.1 + 0.1 for the bounce, 0.5 + 0.5 for the
	/// two slides, then 5 × 0.2 for the buttons.
	/// </summary>
	IEnumerator tat(){

		yield return new WaitForSeconds (0.1f);

		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);

		ControllerSound.sound.Amthanh (1);
		// The target is menuNiengRang's position as it stands now, read before menuNiengRang
		// itself is moved on the next step.
		iTween.MoveTo (menu.gameObject, iTween.Hash ("position", menuNiengRang.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);

		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo (menuNiengRang.gameObject, iTween.Hash ("position", posStartMenu.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);


		ControllerSound.sound.Amthanh (3);
		// Indexes 0 to 4 are used directly, so nut needs at least five entries.
		iTween.ScaleTo (nut[0].gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);

		ControllerSound.sound.Amthanh (3);
		iTween.ScaleTo (nut[1].gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);

		ControllerSound.sound.Amthanh (3);
		iTween.ScaleTo (nut[2].gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);

		ControllerSound.sound.Amthanh (3);
		iTween.ScaleTo (nut[3].gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);

		ControllerSound.sound.Amthanh (3);
		iTween.ScaleTo (nut[4].gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);
		// Colliders of every nut entry are enabled only after all pops finish, so no button can be
		// pressed mid-animation.
		for (int i = 0; i < nut.Length; i++) {
			nut [i].GetComponent<Collider2D> ().enabled = true;
		}
	}


}
