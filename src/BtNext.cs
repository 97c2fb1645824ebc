using UnityEngine;

public class BtNext : MonoBehaviour {
	public string nameLoad;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Click(){


	GetComponent<AudioSource>().Play();
        // Stored in a static field so Loading's Next opens this scene after the loader.
        MyAdsManager.sceneToLaod=nameLoad;
       Application.LoadLevel("Loading");
	}
	
	void load(){
		
	}
	
}
