/*
 * Stays inert until batDau turns on its collider and Animator; the next click then plays a sound,
 * shows popuplamgay and deactivates this object.
 */
using UnityEngine;

public class CsBanVaoGauDeLamGay : MonoBehaviour {
	public GameObject popuplamgay;
	// Use this for initialization
	void Start () {
		
	}
	public void batDau()
	{
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator>().enabled = true;
	}
	void Update () {
		
	}
	void OnMouseDown()
	{
		if(GetComponent<Collider2D>().enabled == true)
		{
			ControllerSound.sound.Amthanh(4);
			popuplamgay.SetActive (true);
			this.gameObject.SetActive (false);
		}
	}
}
