/*
 * Plays an opening animation. Start plays sound 3 and bounces nenpopUp to a fixed point over 0.8
 * s. chayMenu then slides thanhmenu in and brings the four buttons to their posbt slots one after
 * another, each with sound 1.
 */
using UnityEngine;
using System.Collections;

public class StartLamGay : MonoBehaviour {

public GameObject nenpopUp;
public GameObject thanhmenu;
public GameObject[] cacBt;
public Transform[] posbt;

	// Use this for initialization
	void Start () {
	ControllerSound.sound.Amthanh(3);
	iTween.MoveTo(nenpopUp.gameObject, iTween.Hash("position", new Vector3(-0.53f ,-0.45f , 0f), "time", 0.8f, "easetype", iTween.EaseType.easeOutBounce));
StartCoroutine(chayMenu());
	}


	/// <summary>
	/// Times from Start: thanhmenu at 0.8 s, buttons 0 to 3 at 1.3, 1.6, 1.9 and 2.2 s. Input
	/// unlocks at 3.5 s. cacBt and posbt need at least four entries each.
	/// </summary>
	IEnumerator chayMenu(){
		yield return new WaitForSeconds(0.8f);
		ControllerSound.sound.Amthanh(1);
		iTween.MoveTo(thanhmenu.gameObject, iTween.Hash("position", new Vector3(3.35f ,-0.52f , 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
yield return new WaitForSeconds(0.5f);
ControllerSound.sound.Amthanh(1);
		iTween.MoveTo(cacBt[0].gameObject, iTween.Hash("position", posbt[0].position, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(1);
		iTween.MoveTo(cacBt[1].gameObject, iTween.Hash("position", posbt[1].position, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(1);
		iTween.MoveTo(cacBt[2].gameObject, iTween.Hash("position", posbt[2].position, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(1);
		iTween.MoveTo(cacBt[3].gameObject, iTween.Hash("position", posbt[3].position, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1.3f);
		// Enables every entry of cacBt, not just the four that were moved.
		for(int i=0; i<cacBt.Length;i++){
			cacBt[i].GetComponent<Collider2D>().enabled=true;
			cacBt[i].GetComponent<Animator>().enabled=true;
		
				}


	}

	// Update is called once per frame
	void Update () {
	
	}
}
