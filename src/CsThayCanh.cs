/*
 * Keeps at most one entry of canh active, the one at index idcanh, which defaults to 4. Because
 * idcanh is static, the choice survives this object and Start reapplies it. selectCanh stores the
 * new index, spawns the effectxong prefab at that entry and redoes the toggle.
 */
using UnityEngine;

public class CsThayCanh : MonoBehaviour {
	public GameObject[] canh;
	public static CsThayCanh canhtien = null;
	GameObject effect;
	public static int idcanh =4;
	// Use this for initialization
	void Start () {
		canhtien = this;
		effect = Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		for(int i = 0; i < canh.Length; i++){
			if(idcanh == i){
				canh[idcanh].SetActive(true);
			}else{
				canh[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void selectCanh(int id){
		idcanh = id;
		Instantiate (effect, canh[id].transform.position, Quaternion.identity);
		for(int i = 0; i < canh.Length; i++){
			if(id == i){
				canh[id].SetActive(true);
			}else{
				canh[i].SetActive(false);
			}
		}
	}
}
