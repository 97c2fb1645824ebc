/*
 * Final draggable item. It waits 2 s, then flies to the origin spinning two turns while shrinking
 * to 0.3, and after that becomes draggable along with be's collider. If it is dropped without a
 * hit, it tweens back to where the drag began. If it touches "congchuaSua", it plays that object's
 * "Cuoi" trigger, shrinks into it, and 3 s later shows load and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class KeoRangLv7 : MonoBehaviour
{
	public GameObject hd ;
	public GameObject hd2 ;

	public GameObject quangsang;
	public GameObject be;
	public GameObject load;
	GameObject effect;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	
	void Start ()
	{
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		ControllerAniTien.tientien.TienCuoi ();
		StartCoroutine (chay());
	}
	IEnumerator chay()
	{
		yield return new WaitForSeconds(2f);
		quangsang.SetActive (false );
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo (gameObject, iTween.Hash ("position",new Vector3 (0f,0f,0f),"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (gameObject, iTween.Hash ("rotation",new Vector3 (0f,0f,720f),"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3 (0.3f,0.3f,0f),"time",1f,"easetype",iTween.EaseType.linear));

		// The scale tween takes 1 s, but the move and the spin take 0.5 s, so this 1 s wait covers
		// all three before the collider is enabled.
		yield return new WaitForSeconds(1f);
		Instantiate (effect, transform.position,Quaternion.identity);
		if(hd !=null)
		{
			hd.SetActive (true );
		}
		GetComponent<Collider2D>().enabled = true;
		be.GetComponent<Collider2D>().enabled = true;
	}
	// Update is called once per frame
	void Update ()
	{

	}
	void OnMouseDown()
	{
		// The sound plays on every press, but a drag starts only while the collider is on.
		// OnMouseUp turns it off until BatBox restores it after the 0.3 s return.
		ControllerSound.sound.Amthanh (2);
		if(GetComponent<Collider2D>().enabled == true)
		{
			if(hd2 !=null)
			{
				hd2.SetActive (true );
			}
			if(hd !=null)
			{
				hd.SetActive (false );
			}
			posStart = transform.position;
			keo  = true;
			// offset keeps the grab point under the pointer. For example, an item at (1,2) grabbed
			// at (0.5,2) gives an offset of (0.5,0), so dragging the pointer to (3,3) places it at
			// (3.5,3).
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);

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
			keo = false ;
			GetComponent<Collider2D>().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo (gameObject, iTween.Hash ("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (BatBox());
		}
	}
	IEnumerator BatBox()
	{
		yield return new WaitForSeconds(0.3f);
		if(hd !=null)
		{
			hd.SetActive(true);
		}
		GetComponent<Collider2D>().enabled = true ;
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == "congchuaSua" )
		{
			// Clearing keo here makes a later OnMouseUp skip its return tween, so the item keeps
			// moving into congchuaSua.
			keo = false ;
			if(hd2 !=null)
			{
				Destroy(hd2.gameObject );
			}
			GetComponent<Collider2D>().enabled = false ;
			other.GetComponent<Animator>().SetTrigger("Cuoi");
			ControllerSound.sound.battiengbecuoi();
			ControllerAniTien.tientien.TienCuoi();
			iTween.MoveTo (gameObject, iTween.Hash ("position",other.transform.position,"time",1f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(0,0,0),"time",1f,"easetype",iTween.EaseType.linear));
			Instantiate (effect, transform.position,Quaternion.identity);
			Invoke ("next",3f);
		}

	}
	void next()
	{
		load.SetActive (true);
		Destroy(gameObject);
	}
}
