/*
 * Acts as a drop target for one dragged piece. When the object in manhdick enters its trigger, it
 * stops the drag and glides the piece onto this spot over half a second. It then counts the
 * placement on the popUpHoabe instance, shows this sprite fully opaque, removes the piece and
 * spawns a star effect.
 */
using UnityEngine;
using System.Collections;

public class CsNhanmanhGepHoa : MonoBehaviour {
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

			if (hd!=null) {

				Destroy(hd.gameObject);

			}
			ControllerSound.sound.Amthanh(1);
			// Turning off the piece's collider, Animator and keo flag freezes it, so releasing the
			// mouse no longer tweens it back to its start point.
			other.GetComponent<Collider2D>().enabled=false;
			other.GetComponent<Animator>().enabled=false;
			other.GetComponent<KeoCacLylv10>().keo=false;
			// Disabling this trigger keeps a second contact from starting the sequence again.
			this.GetComponent<Collider2D>().enabled=false;
			iTween.MoveTo(other.gameObject,iTween.Hash("position",this.gameObject.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine(hien());
		}


	}
	IEnumerator hien(){
		yield return new WaitForSeconds(0.5f);
		popUpHoabe.hoahoa.dem();
		this.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
		Destroy(manhdick.gameObject);
		Instantiate(effect,transform.position,Quaternion.identity);
	}
}
