/*
 * While an object named BanNgua stays in this trigger, its sprite alpha drops by 0.005 each
 * physics step. At zero, ok stops further fading, and a sound, the effect and VoiTamNgua.xong on
 * voiTam follow.
 */
using UnityEngine;

public class BoxTamNgua : MonoBehaviour {
	public GameObject voiTam;
	public GameObject hdTamNgua;
	public GameObject effect;
	private bool ok;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other) {
		if (ok==false) {
		if (other.gameObject.name == "BanNgua") {
				Color c= other.GetComponent<SpriteRenderer> ().color;
				c.a -= 0.005f;
				other.GetComponent<SpriteRenderer> ().color =c;
				// From full alpha this band covers about steps 40 to 60.
				if (c.a >=0.7f && c.a <=0.8f) {
					Destroy(hdTamNgua.gameObject);
				}
				if (c.a <= 0f)
				{
					ControllerSound.sound.Amthanh(0);
					ok = true;
					Instantiate(effect,other.transform.position,Quaternion.identity);
					voiTam.GetComponent<VoiTamNgua>().xong();
				}
		}
		}
	}
}
