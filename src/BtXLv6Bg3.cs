using UnityEngine;
using System.Collections;

/// <summary>
/// Button that moves from bg3 to bg4 behind the backchuyen3 cover.
/// </summary>
public class BtXLv6Bg3 : MonoBehaviour {
	public static BtXLv6Bg3 tatgheprang;
	public GameObject backchuyen3;
	public GameObject bg3,bg4;
	private int dem;
	// Use this for initialization
	void Start () {
		tatgheprang = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The press switches the collider off, so the change to bg4 runs once.
	/// </summary>
	void OnMouseDown () {
		GetComponent<Collider2D> ().enabled = false;
		ControllerSound.sound.Amthanh (3);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine (tat ());

	}

	IEnumerator tat(){

		yield return new WaitForSeconds (0.1f);

		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);

		StartCoroutine (scale());

	}

	/// <summary>
	/// bg4 is shown before bg3 is destroyed so no frame is left without a background.
	/// </summary>
	IEnumerator scale(){
		backchuyen3.SetActive (true);
		yield return new WaitForSeconds (1f);
		bg4.SetActive (true);
		Destroy(bg3.gameObject);
		Invoke ("chuyensanglamkem", 1f);
	}
	void chuyensanglamkem(){
		Destroy(backchuyen3.gameObject);
	}

}
