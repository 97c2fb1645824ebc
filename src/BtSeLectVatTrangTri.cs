/*
 * Item button that passes its sbd index to the SelecDoTrangTri on nhom, which shows that item. The
 * collider is off during the 0.1 s press pulse, so clicks in that window are ignored, and it is
 * turned back on afterwards.
 */
using UnityEngine;
using System.Collections;

public class BtSeLectVatTrangTri : MonoBehaviour
{

	public int sbd ;
	public GameObject nhom;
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
			ControllerSound.sound.Amthanh (4);
			GetComponent<Collider2D>().enabled = false ;
			nhom.GetComponent<SelecDoTrangTri>().chonde(sbd);
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(0.85f,0.85f,0f),"time",0.1f,"easetype",iTween.EaseType.linear));
			StartCoroutine (hoinut());
		}
	}
	IEnumerator hoinut()
	{
		yield return new WaitForSeconds(0.1f);
		GetComponent<Collider2D>().enabled = true ;
		iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.linear));
	}
}
