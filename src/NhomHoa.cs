/*
 * Reveals cacHoa from the middle out and hides them together. show pops index 2, then cachShow
 * pops 1 and 3 after 0.1 s, and then 4 and 0, each pair with a sound. It then turns on every
 * item's Animator and collider. hide turns those off and sets every scale to zero. hoaGay holds
 * the latest instance, set in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NhomHoa : MonoBehaviour {
	public static NhomHoa hoaGay =null;
	public GameObject[] cacHoa;
	// Use this for initialization
	void Start () {
		hoaGay = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void show()
	{
		iTween.ScaleTo(cacHoa[2].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine (cachShow ());
	}
	IEnumerator cachShow(){
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (0);
		iTween.ScaleTo(cacHoa[1].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(cacHoa[3].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (0);
		iTween.ScaleTo(cacHoa[4].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(cacHoa[0].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		// Input is enabled 0.3 s after show: index 2 at 0, 1 and 3 at 0.1 s, 4 and 0 at 0.2 s,
		// then this loop.
		for(int i = 0; i < cacHoa.Length; i++){
			cacHoa [i].GetComponent<Animator> ().enabled = true;
			cacHoa [i].GetComponent<Collider2D> ().enabled = true;
		}
	}
	public void hide()
	{
		for(int i = 0; i < cacHoa.Length; i++){
			cacHoa [i].GetComponent<Animator> ().enabled = false;
			cacHoa [i].GetComponent<Collider2D> ().enabled = false;
			cacHoa [i].transform.localScale = new Vector3 (0, 0, 0);
		}
	}
}
