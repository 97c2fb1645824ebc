using UnityEngine;

/// <summary>
/// Trigger that reports to itemvitri, through tha, whether it currently overlaps this object.
/// </summary>
public class NhanVatDonDoLv3 : MonoBehaviour {
	public GameObject itemvitri;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only itemvitri counts; any other collider is ignored. itemvitri must carry KeoThaItemDonDo.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject==itemvitri){		
			itemvitri.GetComponent<KeoThaItemDonDo>().tha=true;
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject==itemvitri){
			itemvitri.GetComponent<KeoThaItemDonDo>().tha=false;	
		}
	}
}
