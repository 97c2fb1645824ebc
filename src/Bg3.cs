/*
 * Brings the five objects in cacBt on screen one after another, each to the cacVitri entry of the
 * same index, with a sound for each. It then enables KeoMayDanhRang on BtMayDanhRang. Index 0
 * moves first over 0.5 s, then indexes 4, 3, 2 and 1 follow, 0.2 s apart.
 */
using UnityEngine;
using System.Collections;

public class Bg3 : MonoBehaviour {
	public GameObject[] cacBt;
	public Transform[] cacVitri;
	public GameObject BtMayDanhRang;
	// Use this for initialization
	void Start () {
	StartCoroutine (chaynhi());
	}
	IEnumerator chaynhi(){
		
		yield return new WaitForSeconds(1);
		ControllerSound.sound.Amthanh (2);
		iTween.MoveTo(cacBt[0].gameObject, iTween.Hash(
			"position",cacVitri[0].position,
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		// Each wait equals the tween time before it, so a move starts only when the previous one
		// has ended.
		yield return new WaitForSeconds (0.5f);
		ControllerSound.sound.Amthanh (2);
		iTween.MoveTo(cacBt[4].gameObject, iTween.Hash(
			"position",cacVitri[4].position,
			"time",0.2f,
			"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh (2);
		iTween.MoveTo(cacBt[3].gameObject, iTween.Hash(
			"position",cacVitri[3].position,
			"time",0.2f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh (2);
		iTween.MoveTo(cacBt[2].gameObject, iTween.Hash(
			"position",cacVitri[2].position,
			"time",0.2f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh (2);
		iTween.MoveTo(cacBt[1].gameObject, iTween.Hash(
			"position",cacVitri[1].position,
			"time",0.2f,
			"easetype",iTween.EaseType.linear));
		// 1.2 s covers the last 0.2 s tween plus another second before KeoMayDanhRang is enabled.
		yield return new WaitForSeconds (1.2f);
		BtMayDanhRang.GetComponent<KeoMayDanhRang> ().enabled = true;

	}

	// Update is called once per frame
	void Update () {
	
	}
}
