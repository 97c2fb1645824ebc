using UnityEngine;

public class BtHomeSelect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Click( ){
		
		// The 0.2 s delay lets the click sound start before "Home" loads.
		Invoke("load",0.2f);		
		
		GetComponent<AudioSource>().Play();
	}

	void load(){
		Application.LoadLevel("Home");  
	}
}
