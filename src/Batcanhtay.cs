/*
 * The first click activates CanhTay; dc and disabling this component keep any later click from
 * repeating it.
 */
using UnityEngine;

public class Batcanhtay : MonoBehaviour {
	public  GameObject CanhTay;
	bool dc;
	void Start () {
	
	}
	
	
	
	void Update () {
	
	}
	void OnMouseDown(){
		if(dc==false){
			dc=true;
			CanhTay.SetActive(true);
			GetComponent<Batcanhtay>().enabled=false;
		}
	}
}
