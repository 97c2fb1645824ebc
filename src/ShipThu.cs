/*
 * Closes itself either when clicked or 9 s after Start. Both paths disable the collider and call
 * tatthu 0.6 s later. tatthu destroys every vatfalse object and this object, then calls
 * DocThu.thuthu.next.
 */
using UnityEngine;
using System.Collections;

public class ShipThu : MonoBehaviour {
public GameObject thu;
public GameObject[] vatfalse;

	// Use this for initialization
	void Start () {
	StartCoroutine(tutatthu());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(0);


			thu.GetComponent<AudioSource>().enabled=false;
			GetComponent<Animator>().enabled=true;
			GetComponent<Collider2D>().enabled=false;
			Invoke("tatthu", 0.6f);
		}
	}

	void tatthu(){
		for(int a=0; a<vatfalse.Length;a++){
			Destroy(vatfalse[a].gameObject);
		}
		Destroy(this.gameObject);
		DocThu.thuthu.next();
	}

	/// <summary>
	/// Destroying this object after an early click also ends this coroutine, so the timeout no
	/// longer fires.
	/// </summary>
	IEnumerator tutatthu(){
		yield return new WaitForSeconds(9f);
		GetComponent<Collider2D>().enabled=false;
		Invoke("tatthu", 0.6f);
	}
}
