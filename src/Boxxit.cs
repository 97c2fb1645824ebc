/*
 * Raises the alpha of the object named "NuocTe" by 0.01 for each step it stays in this trigger.
 * Once it is fully opaque, hd is destroyed, the loaded effect spawns and KeoMayXitThuoc.xong is
 * called on mayxit.
 */
using UnityEngine;

public class Boxxit : MonoBehaviour {
	public GameObject nuoc,hd;
	public GameObject mayxit;
	GameObject effect;
	bool check = false;
	// Use this for initialization
	void Start () {
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "NuocTe") {
			Color c = other.GetComponent<SpriteRenderer> ().color;
			c.a += 0.01f;
			other.GetComponent<SpriteRenderer> ().color = c;
			// check stops completion from firing again on later steps while the object stays
			// opaque and inside the trigger.
			if (c.a >=1 && check == false) {
				if (hd != null) {
					Destroy (hd.gameObject);
				}
				check = true;
				Instantiate (effect, other.transform.position, Quaternion.identity);
			mayxit.GetComponent<KeoMayXitThuoc> ().xong ();

			}

		}
	}
}
