/*
 * Reveals the items of cacCanh one by one and hides them all at once. show pops index 4 to full
 * scale, and cachShow pops 3, 2, 1 and 0 at 0.1 s steps with a sound each. About 0.5 s after show,
 * it turns on every item's Animator and collider. hide switches those off and sets every scale to
 * zero, the state show grows from. Canhgay holds the latest instance, set in Start, so it must not
 * be used before then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NhomCanh : MonoBehaviour {
	public static NhomCanh Canhgay =null;
	public GameObject[] cacCanh;
	// Use this for initialization
	void Start () {
		Canhgay = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void show()
	{
		iTween.ScaleTo(cacCanh[4].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
			StartCoroutine (cachShow ());
	}
	IEnumerator cachShow(){
		yield return new WaitForSeconds (0.1f);
			ControllerSound.sound.Amthanh (0);
			iTween.ScaleTo(cacCanh[3].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (0.1f);
			ControllerSound.sound.Amthanh (0);
			iTween.ScaleTo(cacCanh[2].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (0.1f);
			ControllerSound.sound.Amthanh (0);
			iTween.ScaleTo(cacCanh[1].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (0.1f);
			ControllerSound.sound.Amthanh (0);
			iTween.ScaleTo(cacCanh[0].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (0.1f);
			for(int i = 0; i < cacCanh.Length; i++){
				// Input turns on only after the last pop has had its 0.1 s, so no item is
				// clickable mid-reveal.
				cacCanh [i].GetComponent<Animator> ().enabled = true;
				cacCanh [i].GetComponent<Collider2D> ().enabled = true;
			}
	}
	public void hide()
	{
		for(int i = 0; i < cacCanh.Length; i++){
			cacCanh [i].GetComponent<Animator> ().enabled = false;
			cacCanh [i].GetComponent<Collider2D> ().enabled = false;
			cacCanh[i].transform.localScale = new Vector3 (0, 0, 0);
		}
	}
}
