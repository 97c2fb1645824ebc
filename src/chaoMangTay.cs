/*
 * Trigger that accepts dragged objects by name. NuaMang1 and NuaMang2 each slide and rotate into
 * place, are replaced by hiennua1 or hiennua2, and raise dem. ToiBamNat goes the same way but
 * shows toitrongchao and arms dauOliu's KeoDauOliuLv9. The box's collider is off while an item
 * animates and comes back 0.5 s later, so only one item is taken at a time. Once both halves are
 * placed, next enables ToiBam on toi.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class ChaoMangTay : MonoBehaviour
{
	public GameObject hiennua1;
	public GameObject hiennua2;
	 GameObject effect;
	public GameObject hd;
	public GameObject toi;
	public GameObject dauOliu;
	public GameObject toitrongchao;
	public GameObject boxdauOliu;
	/// <summary>
	/// Number of halves placed; a half's coroutine calls next when it finds the count at 2.
	/// </summary>
	private int dem;
	void Start()
	{	
		
		effect = (GameObject)Resources.Load ("Star2", typeof(GameObject));
	}
	void Update()
	{	
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "NuaMang1") {
			dem++;
			hd.SetActive (false);
			this.gameObject.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<KeoMangCat> ().keo = false;
			other.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", this.gameObject.transform.position, "time", .5f, "easetype", iTween.EaseType.linear));
			// Rotates to 90 degrees on z over the same 0.5 s as the move, so both finish when the
			// coroutine resumes.
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 90), "time", .5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (hienmang15 (other.gameObject));
		}
		if (other.gameObject.name == "NuaMang2") {
			dem++;
			hd.SetActive (false);
			this.gameObject.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<KeoMangCat> ().keo = false;
			other.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", this.gameObject.transform.position, "time", .5f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 90), "time", .5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (hienmang234 (other.gameObject));
		}
		// dem is left unchanged here because ToiBamNat leads to the oil step, not to next.
		if (other.gameObject.name == "ToiBamNat") {
			ControllerAniTien.tientien.TienCuoi();
			hd.SetActive (false);
			this.gameObject.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<KeoCacVatLv9> ().keo = false;
			other.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", this.gameObject.transform.position, "time", .5f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (other.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 90), "time", .5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (xongToi(other.gameObject));
		}
	}

	IEnumerator hienmang15(GameObject mangmang){
		yield return new WaitForSeconds (0.5f);
		Destroy (mangmang.gameObject);
		Instantiate (effect, this.transform.position, Quaternion.identity);
		this.gameObject.GetComponent<Collider2D> ().enabled = true;
		hiennua1.SetActive (true);
		yield return new WaitForSeconds (1f);
			// Checked 1.5 s after this half landed, so whichever coroutine sees both halves placed
			// hands on to ToiBam.
			if(dem == 2){
					ControllerAniTien.tientien.TienCuoi ();
				next ();
			}
	}
	IEnumerator hienmang234(GameObject mangmang){
		yield return new WaitForSeconds (0.5f);
		Destroy (mangmang.gameObject);
		Instantiate (effect, this.transform.position, Quaternion.identity);
		this.gameObject.GetComponent<Collider2D> ().enabled = true;
		hiennua2.SetActive (true);
		yield return new WaitForSeconds (1f);
		if(dem == 2){
				ControllerAniTien.tientien.TienCuoi ();
			next ();
		}
	}
	IEnumerator xongToi(GameObject toidabam)
	{
		yield return new WaitForSeconds (0.5f);
		boxdauOliu.SetActive (true);
		Instantiate (effect, this.transform.position, Quaternion.identity);
		toitrongchao.SetActive (true);
		Destroy (toidabam.gameObject);
		dauOliu.GetComponent<KeoDauOliuLv9> ().khoidong ();
		// Gives KeoDauOliuLv9 this box's hint object as its hd2, set right after khoidong.
		dauOliu.GetComponent<KeoDauOliuLv9> ().hd2 = hd;
		yield return new WaitForSeconds (1f);
		// Only the collider component is destroyed, so the box and its shown contents stay in
		// place but no further triggers are handled.
		Destroy (this.gameObject.GetComponent<Collider2D> ());
	}


	void next(){

		toi.GetComponent<ToiBam> ().enabled = true;
	}
}
