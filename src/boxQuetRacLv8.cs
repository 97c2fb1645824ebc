/*
 * Fades objects tagged Dat while they stay in this trigger and destroys each one once its alpha
 * reaches 0.5; after the third one it plays TienCuoi and, one second later, starts
 * BtChoiQuetMangNhen.quetNhen and destroys choiquet.
 */
using UnityEngine;
public class boxQuetRacLv8 : MonoBehaviour
{
	public GameObject[] cacRac;
	private GameObject effect;
	private int dem;
	public GameObject hd;
	public GameObject choiquet;
	void Start()
	{
		effect = (GameObject)Resources.Load ("Star2", typeof(GameObject));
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
		if (other.gameObject.tag == "Dat") {

			Color cl = other.GetComponent<SpriteRenderer> ().color;
			// At 0.01 per physics step, an opaque object is removed after about 50 steps.
			cl.a -= 0.01f;
			other.GetComponent<SpriteRenderer> ().color = cl;
			if (cl.a <= 0.5f) {
				if(hd!=null)
				{
					Destroy(hd.gameObject);
				}
				dem += 1;
				Instantiate (effect, other.transform.position, Quaternion.identity);
				Destroy (other.gameObject);
				if (dem == 3) {
					ControllerAniTien.tientien.TienCuoi ();
					Invoke ("next", 1f);
				}

			}


		}
	}

	void next()
	{
		BtChoiQuetMangNhen.quetNhen.khoidong ();
		Destroy (choiquet.gameObject);
	}
}
