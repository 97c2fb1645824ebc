/*
 * Confirm button. A click counts only while its collider is enabled. It then turns that collider
 * off, pulses the button down to 0.85 and back over 0.2 s, and slides thanhchon to
 * posTarGetThanhCHon. After 0.5 s, once that slide ends, it tells ThanhMenu's BtChonThanhThay to
 * come back through ra.
 */
using UnityEngine;
using System.Collections;

public class BtChonXongThanhTrangTri : MonoBehaviour
{

	public GameObject ThanhMenu;

	public GameObject thanhchon;

	public Transform posStartThanhChon ;

	public Transform posTarGetThanhCHon ;



	void Start ()
	{
	
	}
	

	void Update ()
	{
	
	}

	void OnMouseDown()
	{
		if (GetComponent<Collider2D> ().enabled == true )
		{
			ControllerSound.sound.Amthanh (2);
			GetComponent<Collider2D>().enabled = false ;
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(0.85f,0.85f,0f),"time",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo (thanhchon.gameObject, iTween.Hash ("position",posTarGetThanhCHon.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine (vaode());
		}
	}
	IEnumerator vaode()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.4f);
		ThanhMenu.GetComponent<BtChonThanhThay>().ra();
	}

}
