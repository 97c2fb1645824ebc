/*
 * Fades objects tagged saurang while they stay in this trigger, one at a time. Once an object's
 * alpha reaches 0.5 it is shrunk, then replaced by the Star2 effect and destroyed. After two
 * objects have been cleared, next destroys choiquet and enables BoxNhanEck on boxthaeck.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
public class boxQuetMangNhenLv8 : MonoBehaviour
{
	public GameObject[] cacRac;
	private GameObject effect;
	private int dem;
	public GameObject hd;
	public GameObject choiquet;
	public GameObject boxthaeck;
	/// <summary>
	/// False while a cleared object shrinks; xoamang sets it back after 0.5 s, so no other object
	/// fades or counts in that window.
	/// </summary>
	private bool cham = true;
	void Start()
	{
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
		for (int i = 0; i < cacRac.Length; i++) {
			cacRac [i].GetComponent<Collider2D> ().enabled = true;
			cacRac [i].GetComponent<Animator> ().enabled = true;

		}
	}
	void Update()
	{	
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if (cham == true) {
			if (other.gameObject.tag == "saurang") {

				Color cl = other.GetComponent<SpriteRenderer> ().color;
				// Alpha falls by 0.01 per physics step, so a fully opaque object needs about 50
				// steps to reach 0.5.
				cl.a -= 0.01f;
				other.GetComponent<SpriteRenderer> ().color = cl;
				if (cl.a <= 0.5f) {
					cham = false;
					if (hd != null) {
						Destroy (hd.gameObject);
				
					}
					dem += 1;

					iTween.ScaleTo (other.gameObject, iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", .5f, "easetype", iTween.EaseType.linear));
					StartCoroutine (xoamang (other.gameObject));
					if (dem == 2) {
				
						ControllerAniTien.tientien.TienCuoi ();
						Invoke ("next", 2f);

					}
				}

			}
		}
	}
	IEnumerator xoamang(GameObject magnhen)
	{
		yield return new WaitForSeconds (0.5f);
		cham = true;
		Instantiate (effect, magnhen.transform.position, Quaternion.identity);
		Destroy (magnhen.gameObject);
	}
	void next()
	{
		
		Destroy (choiquet.gameObject);
		boxthaeck.GetComponent<BoxNhanEck> ().enabled = true;
	}
}
