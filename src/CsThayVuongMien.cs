using UnityEngine;

public class CsThayVuongMien : MonoBehaviour {
	public static CsThayVuongMien vuongmien;
	/// <summary>
	/// Static index into img, kept across scene loads. The default 4 needs at least five sprites.
	/// </summary>
	public static int idmu =4;
	public Sprite[] img;
	// Use this for initialization
	void Start () {
		vuongmien = this;
		GetComponent<SpriteRenderer>().sprite = img[idmu];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void SelectMu(int id){
		idmu =id;
		GetComponent<SpriteRenderer>().sprite = img[id];
	}
}
