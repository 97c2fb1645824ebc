/*
 * Drives an object that can be grabbed one second after batdau and slides back when released
 * anywhere else. Touching "KemTrenBanChai" locks it and moves it through poss1 and poss2 while
 * showing Kemtrenbanchai's sprite. It then hands off to the keoBanChaiDanhRang on banchai and
 * destroys itself.
 */
using UnityEngine;
using System.Collections;

public class keotuypkemDanhRang : MonoBehaviour {
	public GameObject Kemtrenbanchai;
	public GameObject banchai;
	public Transform poss1;
	public Transform poss2;
	private Vector3 posStart;
	private Vector2 offset;
	private GameObject effect;
	
	private bool keo;
	
	
	void Start () {
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
	}	

	public void batdau()
	{
		GetComponent<Animator> ().enabled = true;
		
		StartCoroutine (batboxlen ());
		
	}
	
	
	IEnumerator batboxlen(){
		yield return new WaitForSeconds (1);
		GetComponent<Collider2D> ().enabled = true;
		
	}
	
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		if(GetComponent<Collider2D> ().enabled)
		{
			ControllerSound.sound.Amthanh(6);
			GetComponent<AudioSource>().enabled=true;
			
			keo = true;
			posStart = transform.position;
			// With the object at (2, 1) and a click at (2.5, 1.2), offset is (-0.5, -0.2), so a
			// mouse at (4, 3) places it at (3.5, 2.8); z becomes 0 because a Vector2 is assigned.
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
			ControllerSound.sound.Amthanh(5);
			GetComponent<AudioSource>().enabled=true;
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (batbox());
			
		}		
	}
	
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<Collider2D> ().enabled = true;
		
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "KemTrenBanChai")
		{
			// Clearing keo makes the following OnMouseUp skip the return tween that would fight
			// bomkem's moves.
			keo = false;
			GetComponent<Animator>().enabled = false;
			GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Collider2D>().enabled = false;
			StartCoroutine(bomkem());
		}		
	}

	IEnumerator bomkem(){
		iTween.MoveTo (gameObject, iTween.Hash ("position", poss1.position, "time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		Kemtrenbanchai.GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo (gameObject, iTween.Hash ("position", poss2.position, "time",1.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		// Timeline: 0.5 s to poss1, 1.5 s to poss2, then 0.5 s before chuyenbuoc, 2.5 s in all.
		Invoke ("chuyenbuoc", .5f);
	}

	void chuyenbuoc(){
		banchai.GetComponent<keoBanChaiDanhRang> ().batdau ();
		Instantiate (effect, Kemtrenbanchai.transform.position, Quaternion.identity);
		Destroy (gameObject);
	}


}
