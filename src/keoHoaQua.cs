/*
 * Makes a sprite draggable one second after Start. While it is held its sorting order is raised to
 * 20, and on release it slides back to its start, with the original order restored when the slide
 * ends.
 */
using UnityEngine;
using System.Collections;

public class keoHoaQua : MonoBehaviour {

	private Vector3 posStart;
	private Vector2 offset;

	private GameObject effect;

	public bool keo;
	int oderStart;
	Transform cha;
	// Use this for initialization
	void Start () {
		// Read once in Start, so any order set elsewhere later is overwritten when batbox restores
		// this value.
		oderStart = gameObject.GetComponent<SpriteRenderer> ().sortingOrder;
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
		StartCoroutine (batboxlen ());
	}

	IEnumerator batboxlen(){
		yield return new WaitForSeconds (1);
		GetComponent<Collider2D> ().enabled = true;
		
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(GetComponent<Collider2D> ().enabled)
		{
			ControllerSound.sound.Amthanh(1);
			gameObject.transform.SetParent(cha);
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 20;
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
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(2);
			iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (batbox());
		}		
	}

	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		// Restored only after the 0.3 s return tween, so the sprite stays drawn on top while it
		// slides back.
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = oderStart;
		GetComponent<Collider2D> ().enabled = true;
		
	}
}
