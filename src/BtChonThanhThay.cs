/*
 * Drives a sliding decoration menu. Start slides this object to posStarThanhMenu and runs an intro
 * that moves the ScrollSnap one screen forward and back, then enables the buttons and their paired
 * colliders and shows bttick. chonThanh sends the menu to posTarGetThanhMenu and slides the chosen
 * bar to posStarThanhChon. ra, called by BtChonXongThanhTrangTri, brings the menu back and enables
 * the paired colliders again.
 */
using UnityEngine;
using System.Collections;

public class BtChonThanhThay : MonoBehaviour
{

	public GameObject UI_Scroll ;

	public  GameObject [] cacThanhCHon ;
	public  Transform posStarThanhMenu ;
	public  Transform posTarGetThanhMenu ;

	public  Transform posStarThanhChon ;
	public  Transform posTargetThanhChon ;
	public  Transform menusuaRang ;
	public  UnityEngine.UI.Button [] cacnut;


	public GameObject [] cacnutBX;

	public GameObject bttick;

	void Start ()
	{


		Destroy (menusuaRang.gameObject);
		StartCoroutine (batnut());
		iTween.MoveTo (gameObject, iTween.Hash ("position",posStarThanhMenu.position,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	IEnumerator batnut()
	{
		yield return new WaitForSeconds(0.5f);
		ControllerSound.sound.Amthanh (3);
		yield return new WaitForSeconds(0.5f);
		ControllerSound.sound.Amthanh (0);
		// The next step and the previous step are 0.3 s apart, so the scroll visibly moves and
		// then lands back on the screen it started from.
		UI_Scroll.GetComponent <UnityEngine.UI.Extensions.ScrollSnap> ().NextScreen();
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh (1);
		UI_Scroll.GetComponent <UnityEngine.UI.Extensions.ScrollSnap> ().PreviousScreen();
		yield return new WaitForSeconds(0.5f);
		// cacnutBX is indexed with cacnut's length here, so it must hold at least as many entries
		// as cacnut.
		for(int i =0;i<cacnut.Length;i++)
		{
			cacnut[i].GetComponent<UnityEngine.UI.Button>().enabled = true ;
			cacnutBX[i].GetComponent<Collider2D>().enabled = true ;
		}
		yield return new WaitForSeconds(0.5f);
		bttick.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// id indexes cacThanhCHon. The buttons stay disabled while the menu slides out for 0.5 s, so a
	/// second press cannot start another slide partway through.
	/// </summary>
	public void chonThanh(int id)
	{ 
		ControllerSound.sound.Amthanh (2);

		for(int a =0;a<cacnut.Length;a++)
		{
			cacnut[a].GetComponent<UnityEngine.UI.Button>().enabled = false;
		}
		iTween.MoveTo (gameObject, iTween.Hash ("position",posTarGetThanhMenu.position,"time",0.5f,"easetype",iTween.EaseType.linear));
		StartCoroutine (tiepvao(id));
	}
	IEnumerator tiepvao(int idd)
	{   
		ControllerSound.sound.Amthanh (3);
		yield return new WaitForSeconds(0.5f);
		for(int i =0;i<cacnut.Length;i++)
		{
			cacnut[i].GetComponent<UnityEngine.UI.Button>().enabled = true;
		}
		iTween.MoveTo (cacThanhCHon[idd].gameObject, iTween.Hash ("position",posStarThanhChon.position,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	public void ra()
	{ 
		ControllerSound.sound.Amthanh (3);
		iTween.MoveTo (gameObject, iTween.Hash ("position",posStarThanhMenu.position,"time",0.5f,"easetype",iTween.EaseType.linear));
		StartCoroutine (batboxchoBx());
	}
	/// <summary>
	/// The 0.5 s wait matches the return slide, so the colliders come back only once the menu has
	/// arrived.
	/// </summary>
	IEnumerator batboxchoBx()
	{
		yield return new WaitForSeconds(0.5f);
		for(int i =0;i<cacnutBX.Length;i++)
		{
		cacnutBX[i].GetComponent<Collider2D>().enabled = true ;
		}
	}


}
