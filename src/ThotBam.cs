/*
 * Slides a board to posThot in 0.5 s, then tweens four items into place one by one with a sound
 * each, and finally enables the knife script on cacvat[2].
 */
using System.Collections;
using UnityEngine;

public class ThotBam : MonoBehaviour {

	public GameObject  posThot;
	/// <summary>
	/// cacvat and pos are indexed 0 to 3, so both need at least four entries.
	/// </summary>
	public GameObject[] cacvat;
	public Transform[] pos;
	// Use this for initialization
	void Start () {

		iTween.MoveTo(this.transform.gameObject, iTween.Hash( "position", posThot.transform.position, "time",0.5f,"easetype",iTween.EaseType.linear));
		StartCoroutine (tiep());
	}
	/// <summary>
	/// Timeline from Start: sounds at 0.2, 0.8, 1.1, 1.4 and 1.7 s, with items 0 to 3 starting to
	/// move at 0.8, 1.1, 1.4 and 1.7 s; the knife is enabled at 3.0 s.
	/// </summary>
	IEnumerator tiep(){
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh(4);
		yield return new WaitForSeconds (0.6f);
		ControllerSound.sound.Amthanh(4);
		iTween.MoveTo(cacvat[0].gameObject, iTween.Hash( "position", pos[0].position, "time",0.3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		ControllerSound.sound.Amthanh(4);
		iTween.MoveTo(cacvat[1].gameObject, iTween.Hash( "position",  pos[1].position, "time",0.3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		ControllerSound.sound.Amthanh(4);
		iTween.MoveTo(cacvat[2].gameObject, iTween.Hash( "position", pos[2].position, "time",0.3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		ControllerSound.sound.Amthanh(4);
		iTween.MoveTo(cacvat[3].gameObject, iTween.Hash( "position", pos[3].position, "time",0.3f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1.3f);
		cacvat [2].GetComponent<KeoDaoCatLv9>().enabled = true;
	}
		// Update is called once per frame
	void Update () {
	
	}
}
