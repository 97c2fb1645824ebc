/*
 * Garlic step. The first click scales it to 2x over 1 s, moves it to toibamnat and spins it twice
 * in 0.5 s, then readies the knife. While the boxCat object overlaps, dem counts stay callbacks,
 * and at 50 the chopped sprite shows, the knife is removed and coins are awarded. tiep then hands
 * control to toibamnat's drag script.
 */
using System.Collections;
using UnityEngine;

public class ToiBam : MonoBehaviour {


	public GameObject hd;

	public GameObject hdthai;
	public GameObject toibamnat;

	public GameObject dao;

	/// <summary>
	/// Blocks repeat clicks; it is never cleared.
	/// </summary>
	private bool dcdc;//co the dc


	private GameObject effect ;
	private int dem = 0;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("effectxong", typeof (GameObject)) as GameObject;
		hd.SetActive (true);
		this.GetComponent<Collider2D>().enabled = true;
		this.GetComponent<Animator>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	void OnMouseDown(){
	
		if (this.GetComponent<Collider2D> ().enabled == true && dcdc == false) {
			ControllerSound.sound.Amthanh(0);
			dcdc = true;

			hd.SetActive(false);

			this.GetComponent<Animator>().enabled = false;

			iTween.ScaleTo (this.transform.gameObject, iTween.Hash ("scale", new Vector3 (2f, 2f, 0f), "time", 1f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(this.transform.gameObject, iTween.Hash("position", toibamnat.transform.position,"time", 0.5f,"easetype",iTween.EaseType.linear));
			// 720 degrees is two full turns within the same 0.5 s as the move, while the scale
			// keeps growing until 1 s.
			iTween.RotateTo (this.transform.gameObject, iTween.Hash ("rotation", new Vector3 (0f, 0f, 720), "time", 0.5f, "easetype", iTween.EaseType.linear));
			StartCoroutine(goiDao());

		}

	}

	IEnumerator goiDao (){

		// Fires when move and spin finish; the scale tween still has 0.5 s left.
		yield return new WaitForSeconds (0.5f);
		Instantiate(effect, this.transform.position, Quaternion.identity) ;

		dao.GetComponent<KeoDaoCatLv9>().khoidong();
	}

	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "boxCat"){hdthai.SetActive(false);
			
			dem++;

			// Equality check, so this block runs once even though stay callbacks continue until
			// the knife is destroyed.
			if(dem == 50){
				Invoke("tiep",1f);

				Instantiate(effect, this.transform.position, Quaternion.identity) ;

				toibamnat.SetActive(true);

				Destroy(dao.gameObject);
			
				// Only the sprite is hidden, so the object lives on until tiep runs 1 s later.
				gameObject.GetComponent<SpriteRenderer>().enabled = false;

				ControllerAniTien.tientien.TienCuoi ();
				
			}
		}
		
	}


	void tiep(){

	
		// Destroy takes effect at the end of the frame, so the next line still runs.
		Destroy (gameObject);
		toibamnat.GetComponent<KeoCacVatLv9>().enabled = true;

	}

}
