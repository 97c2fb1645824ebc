using UnityEngine;

public class BtxongPopUpLamGay : MonoBehaviour {
	public GameObject gayxong;
	public GameObject popup;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The collider is turned off first, so this runs only once.
	/// </summary>
	void OnMouseDown()
	{
		if(GetComponent<Collider2D>().enabled == true)
		{
			ControllerSound.sound.Amthanh(4);
			GetComponent<Collider2D>().enabled = false;
			// Enabling CsTraoGayPhep lets its Start begin the hand-over.
			gayxong.GetComponent<CsTraoGayPhep> ().enabled = true;
			Destroy (popup.gameObject);
		}
	}
}
