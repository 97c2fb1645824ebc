using UnityEngine;
using System.Collections;

public class BtMore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ClickBt(){
		
		GetComponent<AudioSource>().Play();


		 StartCoroutine(dowLink());
	}

	
	 IEnumerator dowLink()
	 {	

	     // The 0.2 s wait lets the click sound start before ShowMoreGame.
	     yield return new WaitForSeconds(0.2f);
		  MyAdsManager.ShowMoreGame();
	
	  }
}
