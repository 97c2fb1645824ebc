/*
 * Stays inert until batdau, called from keotuypkemDanhRang.chuyenbuoc, turns on its hint, animator
 * and colliders. While held it shows lungbanchai and hides Kemtrenbanchai's sprite. On release it
 * switches to banchaingua, shows that sprite again and slides back to where the press began.
 */
using UnityEngine;
using System.Collections;

public class keoBanChaiDanhRang : MonoBehaviour {
	public GameObject Kemtrenbanchai;
	public GameObject hd;
	public Sprite lungbanchai;
	public Sprite banchaingua;
	private Vector3 posStart;
	private Vector2 offset;
	private GameObject effect;
	private bool keo;


	void Start () {
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;

	}	

	public void batdau()
	{
		hd.SetActive (true);
		Kemtrenbanchai.GetComponent<Collider2D> ().enabled = true;

		GetComponent<Animator> ().enabled = true;
		GetComponent<Collider2D>().enabled = true;
		
	}


	void Update () {
	
	}

	void OnMouseDown()
	{
		if(GetComponent<Collider2D> ().enabled)
			{
			ControllerSound.sound.Amthanh(3);
			
			// The animator is switched off on the first press, and nothing here turns it back on.
			GetComponent<Animator>().enabled = false;
			hd.SetActive (false);
			
			GetComponent<SpriteRenderer> ().sprite = lungbanchai;
			Kemtrenbanchai.GetComponent<SpriteRenderer>().enabled =false;
			

			keo = true;
			posStart = transform.position;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);		
			}
	}


	void OnMouseDrag()
	{		
		if (keo) {
			Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector2 (pos.x, pos.y) + offset;
		}		
	}

	void OnMouseUp()
	{
		
		if (keo) {

			GetComponent<SpriteRenderer> ().sprite = banchaingua;
			Kemtrenbanchai.GetComponent<SpriteRenderer>().enabled =true;

			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(4);
			iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (batbox());

		}		
	}

	IEnumerator batbox(){
		// The wait matches the 0.3 s return tween, so the object cannot be grabbed while it slides
		// back.
		yield return new WaitForSeconds (0.3f);
		GetComponent<Collider2D> ().enabled = true;

	}


}
