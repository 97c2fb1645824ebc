/*
 * Shows vuongmien by scaling it up, then enables its KeoCacLylv10 drag script a second later. When
 * it is dropped on this trigger, vuongmienCU is removed and the dragged object glides and shrinks
 * onto this spot. The dragged object is then replaced by this object's own sprite, and iconPopHoa
 * appears a second later.
 */
using UnityEngine;
using System.Collections;

public class VuongMiengTrenDauTien : MonoBehaviour {

	public GameObject vuongmien;
	public GameObject hd;
	public GameObject iconPopHoa;
	public GameObject vuongmienCU;
	[SerializeField] GameObject effect;
	// Use this for initialization
	void Start () {
		effect=Resources.Load("Star2",typeof(GameObject)) as GameObject;

		vuongmien.SetActive(true);
		iTween.ScaleTo(vuongmien.gameObject,iTween.Hash("scale",new Vector3(0.6f,0.6f,0),"time",0.5f,"easetype",iTween.EaseType.linear));
		StartCoroutine(batcode());

	}
	IEnumerator batcode(){

		yield return new WaitForSeconds(0.5f);
		Instantiate(effect,vuongmien.transform.position,Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		// If the drag script starts disabled, its Start, and so khoidong, runs only now, after the
		// grow-in and the effect.
		vuongmien.GetComponent<KeoCacLylv10>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject == vuongmien) {
			Destroy (vuongmienCU.gameObject);
			vuongmien.GetComponent<Collider2D> ().enabled = false;
			vuongmien.GetComponent<Animator> ().enabled = false;
			// Clearing keo makes the pending OnMouseUp skip its return tween, so the object stays
			// to be moved and shrunk here.
			vuongmien.GetComponent<KeoCacLylv10> ().keo = false;
			// Turning this trigger off keeps the hand-off from running twice.
			this.GetComponent<Collider2D> ().enabled = false;
			iTween.MoveTo (vuongmien.gameObject, iTween.Hash ("position", this.gameObject.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (vuongmien.gameObject, iTween.Hash ("scale", new Vector3 (0.2f, 0.2f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));

			StartCoroutine (buoctiep ());

		}


	}
	IEnumerator buoctiep(){

		yield return new WaitForSeconds(0.5f);
		ControllerAniTien.tientien.TienCuoi();
		Instantiate(effect,transform.position,Quaternion.identity);
		Destroy(vuongmien.gameObject);
		// This sprite takes the dragged object's place at the same spot once that object is
		// destroyed.
		this.GetComponent<SpriteRenderer>().enabled=true;
		yield return new WaitForSeconds(1f);
		iconPopHoa.SetActive(true);
	}
}
