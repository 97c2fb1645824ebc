/*
 * Keeps at most one entry of vay active, at index idvay, which defaults to 4. The static index
 * survives this object; Start reapplies it, and selectvay stores and applies a new one.
 */
using UnityEngine;

public class CsThayVay : MonoBehaviour {
	public GameObject[] vay;
	public static CsThayVay vaytien =null;
	public static int idvay =4;
	// Use this for initialization
	void Start () {
		vaytien = this;
		for(int i = 0; i < vay.Length; i++){
			if(idvay == i){
				vay[idvay].SetActive(true);
			}else{
				vay[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void selectvay(int id){
		idvay = id;
		for(int i = 0; i < vay.Length; i++){
			if(id == i){
				vay[id].SetActive(true);
			}else{
				vay[i].SetActive(false);
			}
		}
	}
}
