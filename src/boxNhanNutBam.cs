using UnityEngine;

/// <summary>
/// Trigger that reports to TarGetObj, through tha, whether it currently overlaps this object.
/// </summary>
public class boxNhanNutBam : MonoBehaviour {
	public GameObject TarGetObj;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// TarGetObj must carry KeoNut; other colliders are ignored.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject==TarGetObj.gameObject){		
			TarGetObj.GetComponent<KeoNut>().tha=true;
		}
	}
	void OnTriggerExit2D(Collider2D other){

		if(other.gameObject==TarGetObj.gameObject){
			TarGetObj.GetComponent<KeoNut>().tha=false;	
		}
	}
}
