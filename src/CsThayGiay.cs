/*
 * Keeps at most one entry of giay active, the one at index idgiay, which defaults to 4. Because
 * idgiay is static, the choice survives this object and Start reapplies it. selectChonGiay stores
 * the new index, spawns the effectxong prefab at that entry and redoes the toggle.
 */
using UnityEngine;

public class CsThayGiay : MonoBehaviour {
	public GameObject[] giay;
	public static CsThayGiay giaytien = null;
	GameObject effect;
	public static int idgiay =4;
	// Use this for initialization
	void Start () {
		giaytien = this;
		effect = Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		for(int i = 0; i < giay.Length; i++){
			if(idgiay == i){
				giay[idgiay].SetActive(true);
			}else{
				giay[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void selectChonGiay(int id){
		idgiay = id;
		Instantiate (effect, giay[id].transform.position, Quaternion.identity);
		for(int i = 0; i < giay.Length; i++){
			if(id == i){
				giay[id].SetActive(true);
			}else{
				giay[i].SetActive(false);
			}
		}
	}
}
