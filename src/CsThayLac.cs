/*
 * Keeps at most one entry of laclac active, the one at index idLac, a static int that starts at 0.
 * Start reapplies the stored index, and SelectLac changes it and redoes the toggle.
 */
using UnityEngine;

public class CsThayLac : MonoBehaviour {
	public GameObject[] laclac;
	public static int idLac;
	public static CsThayLac lactay =null;
	// Use this for initialization
	void Start () {
		lactay = this;
		for(int i = 0; i < laclac.Length; i++){
			if(idLac == i){
				laclac[idLac].SetActive(true);
			}else{
				laclac[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void SelectLac(int id){
		idLac = id;
		for(int i = 0; i < laclac.Length; i++){
			if(id == i){
				laclac[id].SetActive(true);
			}else{
				laclac[i].SetActive(false);
			}
		}
	}
}
