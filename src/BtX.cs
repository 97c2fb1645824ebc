/*
 * A press runs TienCuoi, plays a sound and slides ThanhChon back to posStartTHanhCHon. One second
 * later it calls batdau on bttiep's BtThayDo if bttiep is set, otherwise on btThayLac's
 * BtThayLacTay.
 */
using UnityEngine;
using System.Collections;

public class BtX : MonoBehaviour {

	public Transform posStartTHanhCHon;
	public GameObject ThanhChon;
	public GameObject bttiep;
	public GameObject btThayLac;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		ControllerAniTien.tientien.TienCuoi ();
		ControllerSound.sound.Amthanh (0);
		iTween.MoveTo (ThanhChon.gameObject, iTween.Hash("position",posStartTHanhCHon.position,"time",0.3f,"easetype",iTween.EaseType.linear));
		StartCoroutine (batbuocmoi());
	}
	IEnumerator batbuocmoi(){
		yield return new WaitForSeconds (1);
		if (bttiep != null) {
			bttiep.GetComponent<BtThayDo> ().batdau ();
		}else{
			btThayLac.GetComponent<BtThayLacTay>().batdau();
		}
	}
}
