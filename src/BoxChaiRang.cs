/*
 * Fades each object tagged "vetovang" while it stays in this trigger, by 0.01 alpha per physics
 * step. When one is fully clear it is destroyed with a star effect. After the third removal the
 * "macdinh" trigger is set, KeoMayDanhRang.xong is called on banchaimay, and this box destroys
 * itself.
 */
using UnityEngine;

public class BoxChaiRang : MonoBehaviour {
	public GameObject hd,banchaimay,be;
	int dem = 0;
	GameObject effect;
	// Use this for initialization
	void Start () {
	effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
	}
	// Update is called once per frame
		
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == "vetovang") {
			be.GetComponent<Animator> ().SetTrigger ("daudon");
			// hd reads as null once destroyed, so the sound and the destroy happen only on the
			// first contact.
			if (hd != null) {
				ControllerSound.sound.battiengbekhoc ();
				Destroy (hd.gameObject);
			}
		Color c = other.GetComponent<SpriteRenderer> ().color;
			c.a -= 0.01f;
			other.GetComponent<SpriteRenderer> ().color = c;
			// At 0.01 per step, an object starting at alpha 1 takes about 100 steps to clear.
			if (c.a <= 0) {
			dem++;
			Instantiate (effect, other.transform.position, Quaternion.identity);
				Destroy (other.gameObject);
				if (dem == 3) {
					be.GetComponent<Animator> ().SetTrigger ("macdinh");
					banchaimay.GetComponent<KeoMayDanhRang> ().xong ();
					Destroy (gameObject);
				}
				}
		}
	}
}
