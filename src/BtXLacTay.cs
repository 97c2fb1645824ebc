/*
 * Runs a one-shot button. A click while its 2D collider is on turns the collider off, hides the
 * sprite, slides ThanhChon to posStartTHanhCHon and starts batbuocmoi. Over about 4.3 s,
 * batbuocmoi hides ThanhChon, zooms mayanh out, plays TienCuoi, slides thanhmenu2 in, arms bttiep
 * through batDau and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BtXLacTay : MonoBehaviour {
	public Transform posStartTHanhCHon;
	public Transform posStartMenu;
	public GameObject ThanhChon;
	public GameObject bttiep;
	public GameObject thanhmenu2;
	public GameObject mayanh;
	Transform cha;

	void Start () {
		
	}
	

	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		if(GetComponent<Collider2D>().enabled == true)
		{
			ControllerSound.sound.Amthanh(4);
			GetComponent<Collider2D>().enabled = false;
			// Nothing in the class assigns cha, so it is null and SetParent moves this object to
			// the scene root.
			this.gameObject.transform.SetParent(cha);
			GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo(ThanhChon.gameObject, iTween.Hash("position", posStartTHanhCHon.position,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (batbuocmoi ());
		}
	}
	IEnumerator batbuocmoi()
	{
		yield return new WaitForSeconds (0.3f);
		ControllerSound.sound.Amthanh (3);
		ThanhChon.SetActive (false);
		mayanh.GetComponent<Animator>().SetTrigger("zoomOut");
		yield return new WaitForSeconds (2f);
		ControllerAniTien.tientien.TienCuoi ();
		iTween.MoveTo(thanhmenu2.gameObject, iTween.Hash("position", posStartMenu.position,"time",0.3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		bttiep.GetComponent<CsBanVaoGauDeLamGay> ().batDau ();
		yield return new WaitForSeconds (1f);
		Destroy (this.gameObject);
	}
}
