/*
 * A slot that accepts any object tagged Reu. On contact it hides its own sprite, stops the piece's
 * drag and glides the piece in. After 0.5 s it shows its sprite again, spawns a star and destroys
 * the piece. After another 0.5 s it activates lyketiep and reports to BtXPopUpLy.
 */
using UnityEngine;
using System.Collections;

public class csNhanLy : MonoBehaviour {

	public GameObject hd;

	public GameObject lyketiep;
	[SerializeField] GameObject effect;
	// Use this for initialization
	void Start () {
	
	}
	void Awake(){
		// Loading in Awake sets effect before any other callback on this object runs.
		effect=Resources.Load("Star2",typeof(GameObject)) as GameObject;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){

		if (other.gameObject.tag=="Reu") {

			if (hd!=null) {

				Destroy(hd.gameObject);

			}
			ControllerSound.sound.Amthanh(1);
			this.GetComponent<Animator>().enabled=false;
			// Alpha 0 hides the slot while the piece moves in; dc sets it back to 1.
			this.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			this.GetComponent<Collider2D>().enabled=false;

			// Clearing keo stops the piece's release from tweening it back to its drag start.
			other.GetComponent<KeoCacLylv10>().keo=false;
			other.GetComponent<Collider2D>().enabled=false;
			other.GetComponent<Animator>().enabled=false;
			iTween.MoveTo(other.gameObject,iTween.Hash("position",this.gameObject.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			// A time of 0 applies the 1,1 scale at once rather than animating it.
			iTween.ScaleTo(other.gameObject,iTween.Hash("scale",new Vector3(1,1,0),"time",0,"easetype",iTween.EaseType.linear));

			StartCoroutine(dc(other.gameObject));

		}


	}

	IEnumerator dc(GameObject ly){

		yield return new WaitForSeconds(0.5f);
		this.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		Instantiate(effect,transform.position,Quaternion.identity);
		Destroy(ly.gameObject);
		yield return new WaitForSeconds(0.5f);
		if (lyketiep!=null) {

			lyketiep.SetActive(true);

		}
		// Runs once for each filled slot, so BtXPopUpLy's static lyly must be set by then.
		BtXPopUpLy.lyly.xepxong();
	}
}
