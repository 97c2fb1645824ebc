/*
 * Plays the mixing popup's intro. The recipe bounces to poscongthuc. After 0.3 s the pot moves in,
 * and after another 0.3 s a sound plays and giade scales up. Two seconds later NoiThuoc on the pot
 * is enabled.
 */
using UnityEngine;
using System.Collections;
public class PopUpPhaThuoc : MonoBehaviour {
	public Transform poscongthuc;
	public Transform posnuoithuoc;
	public GameObject noithuoc;
	public GameObject congthuc;
	public GameObject giade;
	void Start () {
		iTween.MoveTo (congthuc.gameObject, iTween.Hash ("position", poscongthuc.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		StartCoroutine (batdau());
	}
	IEnumerator batdau()
	{
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo (noithuoc.gameObject, iTween.Hash ("position", posnuoithuoc.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(2);
		iTween.ScaleTo (giade.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(2);
		// Unity delays Start on a disabled component until it is first enabled, so NoiThuoc's
		// setup and its one-second ingredient delay begin from here.
		noithuoc.GetComponent<NoiThuoc>().enabled=true;
	}
	void Update () {
	
	}
}
