/*
 * Clicking this object's collider plays its sound and hides the dialog.
 */
using UnityEngine;

public class BtdaiLog : MonoBehaviour {
	public GameObject dailog;
	// Use this for initialization
	void Start () {
		
	}
	
	
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		dailog.SetActive(false);
		
		
	}
}
