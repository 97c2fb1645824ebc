/*
 * Sweeps away two cobweb pieces, mangnhen1 and mangnhen2. Each piece is taken once it has stayed
 * inside this trigger for 50 physics steps: it tweens to this object's position, shrinks, spawns
 * an effect and loses its collider. Dem counts the swept pieces. At two, the broom icon appears,
 * dragging on Choi stops, a celebration animation plays and nextbuoc runs a second later.
 */
using UnityEngine;
using System.Collections;

public class PhanQuet : MonoBehaviour {

	public GameObject Choi;
	public GameObject iconchoi;
	public GameObject hd2;
	public GameObject boxnhoco;

	/// <summary>
	/// Pieces swept so far. a and b are the overlap counters for mangnhen1 and mangnhen2.
	/// </summary>
	int Dem;
	int a;
	int b, c;
	GameObject effect;

	void Start () {
		effect =Resources.Load ("effectxong",typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "mangnhen1") {
			// OnTriggerStay2D fires once per physics step while overlapping, so at Unity's default
			// 0.02 s step, 50 calls is about one second of contact. The counter is never reset, so
			// time from separate sweeps adds up.
			a++;
			if(a ==50 ){
				if (hd2 !=null){
					Destroy(hd2.gameObject);
				}
				Dem ++;
				other.GetComponent<Animator> ().enabled = false; 
				iTween.MoveTo (other.gameObject, iTween.Hash ("position", gameObject.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
				iTween.ScaleTo (other.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeInBounce));
				Instantiate (effect, other.transform.position, Quaternion.identity);
				// Disabling the piece's collider ends its stay calls, so it cannot be counted
				// twice.
				other.GetComponent<Collider2D>().enabled=false;
				StartCoroutine(xoaanhmang1(other.gameObject));
			}
		}
		if (other.gameObject.name == "mangnhen2") {
			b++;
			if(b ==50 ){
				if (hd2 !=null){
					Destroy(hd2.gameObject);
				}
				Dem ++;
				other.GetComponent<Animator> ().enabled = false; 
				iTween.MoveTo (other.gameObject, iTween.Hash ("position", gameObject.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
				iTween.ScaleTo (other.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeInBounce));
				Instantiate (effect, other.transform.position, Quaternion.identity);
				other.GetComponent<Collider2D>().enabled=false;
				StartCoroutine(xoaanhmang2(other.gameObject));
			}
		}

		if (Dem== 2) {
			iconchoi.SetActive(true);
			iconchoi.GetComponent<Animator>().enabled=false;
			Choi.GetComponent<CsChoiMangNhen>().keo=false;
			ControllerAniTien.tientien.TienCuoi();
			Invoke("nextbuoc",1);
		}
	}
	/// <summary>
	/// Destroys the broom, brings the menu back through raMenu and shows boxnhoco for the next
	/// step.
	/// </summary>
	void nextbuoc()
	{
		Destroy (Choi.gameObject);
		CsRaVaoMenu.menu.raMenu ();
		boxnhoco.SetActive (true);
	}
	/// <summary>
	/// Removes only the SpriteRenderer once the 0.3 s tweens end; the GameObject itself remains.
	/// </summary>
	IEnumerator xoaanhmang1( GameObject m1)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy (m1.GetComponent<SpriteRenderer>());
	}
	IEnumerator xoaanhmang2( GameObject m2)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy (m2.GetComponent<SpriteRenderer>());
	}
}
