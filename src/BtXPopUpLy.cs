using UnityEngine;
using System.Collections;

/// <summary>
/// Glass-arranging popup; lyly exposes the last started instance so each glass can report being
/// placed.
/// </summary>
public class BtXPopUpLy : MonoBehaviour {
	public static BtXPopUpLy lyly;
	public GameObject lyxepxong;
	public GameObject lydeban;
	public GameObject backpopUp;
	public GameObject ly1;
	public GameObject popUp;
	public GameObject hieuung;
	public GameObject btChonDia;
	public Transform posBackPopUp;
	public GameObject[] cacly;
	private GameObject effect;
	int dem = 0;
	// Use this for initialization
	void Start () {
		lyly = this;
		// HieuUng
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
		// di chuyen
		iTween.MoveTo(backpopUp.gameObject,iTween.Hash(
			"position",posBackPopUp.position,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		// chay
		StartCoroutine(chay());
		
	}
	/// <summary>
	/// Glasses become draggable only after the popup backdrop has had a second to slide in.
	/// </summary>
	IEnumerator chay(){
		yield return new WaitForSeconds (0.2f);
		// am thanh
		ControllerSound.sound.Amthanh(3);
		// chay
		yield return new WaitForSeconds (0.8f);
		// kich hoat the ly
		ly1.SetActive(true);
		// kich hoat cac ly
		for(int i = 0;i < cacly.Length;i++){
			cacly[i].GetComponent<KeoCacLylv10>().enabled = true;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Counts placed glasses; the finish runs on the sixth call only, so a seventh call does
	/// nothing.
	/// </summary>
	public void xepxong(){
		dem = dem+1;
		if(dem == 6){
			// kich hoat hieu ung
			hieuung.SetActive(true);
			Invoke("next",1.5f);
		}
	}
	/// <summary>
	/// Runs 1.5 s after the sixth glass so the effect can play first; the spawn position is read
	/// from lydeban on the same frame it is destroyed.
	/// </summary>
	void next(){
		// huy kich hoat
		GetComponent<Collider2D>().enabled = false;
		// destroy
		Destroy(lydeban.gameObject);
		// kich hoat the
		lyxepxong.GetComponent<SpriteRenderer>().enabled = true;
		// HieuUng
		Instantiate(effect,lydeban.transform.position,Quaternion.identity);
		// Kich hoat bt
		btChonDia.GetComponent<BtChonDia>().enabled = true;
		Destroy(popUp.gameObject);
	}
	
}
