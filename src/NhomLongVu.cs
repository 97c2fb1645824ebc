using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reveals caclongvu from the ends inward and hides them together. show plays a sound and pops 4
/// and 0. cachShow then pops 1 and 3, and then 2, at 0.1 s steps with a sound each, and at 0.3 s
/// turns on every item's Animator and collider. hide turns those off and zeroes every scale.
/// longlong holds the latest instance, set in Start, so it must not be used before then.
/// </summary>
public class NhomLongVu : MonoBehaviour {
	public static NhomLongVu longlong =null;
	public GameObject[] caclongvu;
	// Use this for initialization
	void Start () {
		longlong = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void show()
	{
		ControllerSound.sound.Amthanh (2);
		iTween.ScaleTo(caclongvu[4].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(caclongvu[0].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine (cachShow ());
	}
	IEnumerator cachShow(){
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (2);
		iTween.ScaleTo(caclongvu[1].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(caclongvu[3].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (2);
		iTween.ScaleTo(caclongvu[2].gameObject, iTween.Hash("scale", new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		for(int i = 0; i < caclongvu.Length; i++){
			caclongvu [i].GetComponent<Animator> ().enabled = true;
			caclongvu [i].GetComponent<Collider2D> ().enabled = true;
		}
	}
	public void hide()
	{
		for(int i = 0; i < caclongvu.Length; i++){
			caclongvu [i].GetComponent<Animator> ().enabled = false;
			caclongvu [i].GetComponent<Collider2D> ().enabled = false;
			// Scale zero makes the items invisible and is where show's tweens grow from.
			caclongvu [i].transform.localScale = new Vector3 (0, 0, 0);
		}	}
}
