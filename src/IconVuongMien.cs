/*
 * An icon that slides to pos over 0.5 s, plays a sound after 0.1 s and becomes clickable after a
 * full second. One click hides the hint, opens popUp and destroys the icon.
 */
using UnityEngine;
using System.Collections;

public class IconVuongMien : MonoBehaviour {
	public GameObject hd;
	public GameObject pos;
	public GameObject popUp;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(transform.gameObject,iTween.Hash("position",pos.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
		StartCoroutine(batbox());
	}
	IEnumerator batbox(){
		yield return new WaitForSeconds(0.1f);
		ControllerSound.sound.Amthanh(3);
		yield return new WaitForSeconds(0.9f);
		if (hd!=null) {

			hd.SetActive(true);

		}
		// Until this point a click does nothing, since OnMouseDown checks whether the collider is
		// enabled.
		this.GetComponent<Collider2D>().enabled=true;
		this.GetComponent<Animator>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown(){
		if (this.GetComponent<Collider2D>().enabled) {
			
			ControllerSound.sound.Amthanh(0);
			hd.SetActive(false);
			// The collider and Animator are turned off before Destroy, which takes effect at the
			// end of the frame.
			this.GetComponent<Collider2D>().enabled=false;
			this.GetComponent<Animator>().enabled=false;
			popUp.SetActive(true);
			Destroy(this.gameObject);

		}



	}
}
