/*
 * Runs an entry animation once at Start and then hands control to the player. After a one second
 * delay, chay slides rag, then menu, then the bt buttons to their target transforms, playing a
 * sound with each step. bt and poss are paired by index and need at least four entries each.
 * Buttons 0 and 2 arrive together with a linear ease, then buttons 1 and 3 arrive with an
 * overshooting ease.
 */
using UnityEngine;
using System.Collections;

public class Bg2Lv7 : MonoBehaviour {
	public GameObject rag;
	public GameObject menu;
	public Transform posrang;
	public Transform posmenu;
	public GameObject[] bt;
	public Transform[] poss;
	void Start () {
		StartCoroutine (chay ());
	}
	IEnumerator chay(){
		yield return new WaitForSeconds (1f);
		ControllerSound.sound.Amthanh (3);
		iTween.MoveTo (rag.gameObject,iTween.Hash("position",posrang.position,"time",0.3f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (0.3f);
		ControllerSound.sound.Amthanh (3);
		iTween.MoveTo (menu.gameObject,iTween.Hash("position",posmenu.position,"time",0.3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		ControllerSound.sound.Amthanh (0);
		iTween.MoveTo (bt [0].gameObject,iTween.Hash("position",poss[0].position,"time",0.2f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (bt [2].gameObject,iTween.Hash("position",poss[2].position,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh (0);
		iTween.MoveTo (bt [1].gameObject,iTween.Hash("position",poss[1].position,"time",0.2f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo (bt [3].gameObject,iTween.Hash("position",poss[3].position,"time",0.2f,"easetype",iTween.EaseType.easeOutBack));
		// This waits one second longer than the last 0.2 s tweens, so bt[0] settles before it can
		// be used.
		yield return new WaitForSeconds (1.2f);
		// Only bt[0]'s KeocacItem is turned on here, so the other buttons stay inactive until
		// other code enables them.
		bt [0].GetComponent<KeocacItem> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
