/*
 * Plays a timed intro once the scene object starts. After one second it destroys mandem and slides
 * backghep and menu to their targets. It then flies the six pieces in Manh into the matching posm
 * slots, one every 0.1 s with a sound each. Finally it enables KeoManhGhepRang on every piece.
 * Manh and posm are paired by index, so both need at least six entries in the same order.
 */
using UnityEngine;
using System.Collections;

public class Bg2Cs : MonoBehaviour {
	public GameObject bg1,mandem,backghep,menu;
	public Transform posback,posmenu;
	public GameObject[] Manh;
	public Transform[] posm;
	// Use this for initialization
	void Start () {
	StartCoroutine (xong ());
	}
	IEnumerator xong(){
		yield return new WaitForSeconds(1f);
		Destroy (mandem.gameObject);
		iTween.MoveTo(backghep.gameObject, iTween.Hash(
			"position",posback.position,
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		iTween.MoveTo(menu.gameObject, iTween.Hash(
			"position",posmenu.position,
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		// Waiting 0.5 s, the same as both slide times, makes the pieces start only after backghep
		// and menu have arrived.
		yield return new WaitForSeconds (0.5f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Manh[0].gameObject, iTween.Hash(
			"position",posm[0].position,
			"time",0.1f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Manh[1].gameObject, iTween.Hash(
			"position",posm[1].position,
			"time",0.1f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Manh[2].gameObject, iTween.Hash(
			"position",posm[2].position,
			"time",0.1f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Manh[3].gameObject, iTween.Hash(
			"position",posm[3].position,
			"time",0.1f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Manh[4].gameObject, iTween.Hash(
			"position",posm[4].position,
			"time",0.1f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Manh[5].gameObject, iTween.Hash(
			"position",posm[5].position,
			"time",0.1f,
			"easetype",iTween.EaseType.linear));
		// The 1 s wait outlasts the last 0.1 s tween, so KeoManhGhepRang is enabled only after
		// every piece has landed.
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < Manh.Length; i++) {
			// The loop runs over all of Manh, so every entry must carry a KeoManhGhepRang
			// component.
			Manh[i].GetComponent<KeoManhGhepRang>().enabled =true;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
