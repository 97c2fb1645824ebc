/*
 * Acts as a drop target for the piece in manhdick. On contact it freezes the piece's drag and
 * glides it here over 0.5 s. After that it reports to popUpVuongMien's counter, makes this sprite
 * opaque, destroys the piece and spawns a star effect.
 */
using UnityEngine;
using System.Collections;

public class CsNhanmanhGepVuongMien : MonoBehaviour {
	public GameObject manhdick;

	public GameObject hd;

	[SerializeField] GameObject effect;
	// Use this for initialization
	void Start () {
		effect=Resources.Load("Star2",typeof(GameObject)) as GameObject;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject==manhdick) {
			ControllerSound.sound.Amthanh(1);
			if (hd!=null) {

				Destroy(hd.gameObject);

			}
			other.GetComponent<Collider2D>().enabled=false;
			other.GetComponent<Animator>().enabled=false;
			// Clearing keo makes the piece's pending OnMouseUp skip its return tween, so the piece
			// stays to be moved here.
			other.GetComponent<KeoCacLylv10>().keo=false;
			// With this trigger off, the sequence can run only once per target.
			this.GetComponent<Collider2D>().enabled=false;
			iTween.MoveTo(other.gameObject,iTween.Hash("position",this.gameObject.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine(hien());
		}


	}
	IEnumerator hien(){
		yield return new WaitForSeconds(0.5f);
		// Reports through popUpVuongMien's static mienmien, which must already be set when this
		// runs.
		popUpVuongMien.mienmien.dem();
		this.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		Destroy(manhdick.gameObject);
		Instantiate(effect,transform.position,Quaternion.identity);
	}
}
