/*
 * Counts calls to xenngag. The sixth call turns this collider on and starts thayrang. One second
 * later ranghoanthien appears and rangGhepXong is destroyed. After another 2 s, scale shows
 * backchuyen2; 1 s after that it shows bg3 and destroys bg2, and 1 s later still it destroys
 * backchuyen2. Start publishes the instance as tatgheprang.
 */
using UnityEngine;
using System.Collections;

public class BtXLv6 : MonoBehaviour {
	public static BtXLv6 tatgheprang;
	public GameObject ranghoanthien;
	public GameObject rangGhepXong;
	public GameObject backchuyen2;
	public GameObject bg2,bg3;
	private int dem;
	// Use this for initialization
	void Start () {
		tatgheprang = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator tat(){
		
		yield return new WaitForSeconds (0.1f);
		
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);

		StartCoroutine (scale());


	}
	IEnumerator scale(){
		backchuyen2.SetActive (true);
		yield return new WaitForSeconds (1f);
		bg3.SetActive (true);
		Destroy(bg2.gameObject);
		Invoke ("chuyensanglamkem", 1f);
	}
	void chuyensanglamkem(){
		Destroy(backchuyen2.gameObject);

	}

	public void xenngag(){
		dem++;
		// The test is equality, so only the sixth call starts the sequence and later calls do
		// nothing.
		if (dem == 6) {
			GetComponent<Collider2D> ().enabled = true;
			StartCoroutine(thayrang());
		}
	}

	IEnumerator thayrang(){
		yield return new  WaitForSeconds(1f);
		ranghoanthien.SetActive(true);
		Destroy(rangGhepXong.gameObject);
		yield return new WaitForSeconds(2f);
		StartCoroutine (scale());
	}



}
