/*
 * Works as an area that erases objects tagged "saurang". On each physics step that such an object
 * stays inside, the area triggers "daudon" on baby and lowers that object's sprite alpha by 0.01.
 * When the alpha reaches 0, it spawns "Star2", destroys the object and counts it. After the third
 * one, it resets baby to "macdinh", calls KeoMayHanRang.xong() on mayhan and destroys itself.
 */
using UnityEngine;

public class boxhanrang : MonoBehaviour {
	public GameObject hd;
	public GameObject mayhan;
	public GameObject baby;
	int dem;
	GameObject effect;
	void Start () {
		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == "saurang") {
			baby.GetComponent<Animator> ().SetTrigger ("daudon");
			// Once hd is destroyed it compares equal to null in Unity, so the cry and the hint
			// removal happen only on the first contact.
			if (hd != null) {
				ControllerSound.sound.battiengbekhoc ();
				Destroy (hd.gameObject);
			}
			Color rudy = other.GetComponent<SpriteRenderer> ().color;
			rudy.a -= 0.01f;
			other.GetComponent<SpriteRenderer> ().color = rudy;
			// From alpha 1, about 100 stay calls are needed. The test is <= because repeated float
			// subtraction may not land exactly on 0.
			if (rudy.a <= 0) {
				dem += 1;
				Instantiate (effect, other.transform.position, Quaternion.identity);
				Destroy (other.gameObject);
				// dem counts only fully faded objects, so exactly three must fade out before the
				// step completes.
				if (dem == 3) {
					baby.GetComponent<Animator> ().SetTrigger ("macdinh");
					mayhan.GetComponent<KeoMayHanRang> ().xong ();
					Destroy (gameObject);
				}
			}
		}
	}
}
