/*
 * Draggable tool item. While it is held it grows to full scale and shows boxVaCham. On release it
 * hides boxVaCham, goes back to posStart at 0.3 scale, and stays locked for 0.3 s. When a
 * scrubbing task finishes, another script calls xong: that returns the item and leaves its
 * collider and animator off. 1.3 s later it enables the KeocacItem on BuocTiep, so the next tool
 * becomes usable.
 */
using UnityEngine;
using System.Collections;

public class KeocacItem : MonoBehaviour 
{
	public GameObject hd;
	public GameObject boxVaCham;
	public GameObject hd2;
	public GameObject BuocTiep;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	/// <summary>
	/// If this component starts disabled, Start runs only when next on the previous item enables
	/// it, and the hint, collider and animator switch on at that moment.
	/// </summary>
	void Start ()
	{
		hd.SetActive (true);
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	void Update () 
	{

	}
	void OnMouseDown()
	{
		if(GetComponent<Collider2D>().enabled == true)
		{
			ControllerSound.sound.Amthanh (2);
			if(hd2 !=null)
			{
				hd2.SetActive (true );
			}
			boxVaCham.SetActive (true );
			hd.SetActive (false);
			posStart = transform.position;
			keo  = true;
			// offset is the item's position minus the pointer's world position, with z dropped.
			// Adding it back during the drag stops the item from jumping so its centre sits under
			// the pointer.
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,0f),"time",0.2f,"easetype",iTween.EaseType.linear));
		}
	}
	void OnMouseDrag()
	{
		if(keo)
		{
		Vector2 dif =Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector2 (dif.x,dif.y) + offset;
		}
	}
	void OnMouseUp()
	{
		if(keo)
		{
			if(hd2 !=null)
			{
				hd2.SetActive (false);
			}
			boxVaCham.SetActive (false );
			keo = false ;
			GetComponent<Collider2D>().enabled = false;
			ControllerSound.sound.Amthanh (0);
			iTween.MoveTo (gameObject, iTween.Hash ("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(0.3f,0.3f,0f),"time",0.2f,"easetype",iTween.EaseType.linear));
			StartCoroutine (BatBox());
		}
	}
	IEnumerator BatBox()
	{
		yield return new WaitForSeconds(0.3f);
		hd.SetActive(true);
		GetComponent<Collider2D>().enabled = true ;
	}
	/// <summary>
	/// xong sends the item back to posStart as recorded at the last press. No BatBox is started, so
	/// the collider stays off.
	/// </summary>
	public void xong()
	{
		if(hd2 !=null)
		{
			hd2.SetActive (false);
		}
		keo = false ;
		GetComponent<Animator> ().enabled = false ;
		GetComponent<Collider2D>().enabled = false;
		transform.localEulerAngles = new Vector3(0f,0f,0f);
		ControllerSound.sound.Amthanh (0);
		iTween.MoveTo (gameObject, iTween.Hash ("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(0.3f,0.3f,0f),"time",0.2f,"easetype",iTween.EaseType.linear));
		Invoke ("next",1.3f);
	}
	/// <summary>
	/// BuocTiep is optional; the last item in a chain leaves it unset.
	/// </summary>
	void next()
	{
		if(BuocTiep !=null)
		{
			BuocTiep.GetComponent<KeocacItem>().enabled = true ;
		}
	}
}
