/*
 * Runs a fixed intro on Start. After 1 s, Menu1 slides onto this object's position and is
 * destroyed. This object then moves to posTarGetMenu, and TienRang flies to a fixed point while
 * shrinking to 0.45 with TienBay playing. Finally the sequence hands over to btthayao.
 */
using UnityEngine;
using System.Collections;

public class ThayMenu : MonoBehaviour {
public Transform posTarGetMenu;
public GameObject Menu1;
public GameObject TienRang;
public GameObject btthayao;

	// Use this for initialization
	void Start () {
	StartCoroutine(buoctiep());
	}
	
	/// <summary>
	/// Times from Start: Menu1 moves at 1 s, this object at 1.5 s, TienRang at 2.0 s, TienDung at
	/// 3.5 s, and BtThayDo.batdau at 5.0 s.
	/// </summary>
	IEnumerator buoctiep(){
		yield return new WaitForSeconds(1);
		ControllerSound.sound.Amthanh(1);
		// The target is this object's position when the tween starts, before it moves away at 1.5
		// s.
		iTween.MoveTo(Menu1.gameObject, iTween.Hash("position", transform.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		Destroy(Menu1.gameObject);
		ControllerSound.sound.Amthanh(1);
		iTween.MoveTo(transform.gameObject, iTween.Hash("position", posTarGetMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		ControllerSound.sound.Amthanh(2);
		ControllerAniTien.tientien.TienBay();
		iTween.MoveTo(TienRang.gameObject, iTween.Hash("position", new Vector3(0.476f ,0.3f , 0f), "time", 1.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(TienRang.gameObject, iTween.Hash("scale", new Vector3(0.45f ,0.45f , 0f), "time", 1.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		ControllerAniTien.tientien.TienDung();
		yield return new WaitForSeconds(1.5f);
		btthayao.GetComponent<BtThayDo>().batdau();
		

	}

	// Update is called once per frame
	void Update () {
	
	}
}
