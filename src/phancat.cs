/*
 * Cuts two vines, dayleo1 and dayleo3, when the scissors stay inside this trigger for 50 physics
 * steps. A cut plays a celebration, spawns an effect, lifts the vine one unit and disables its
 * collider. Half a second later the vine drops five units while shrinking, and then it is
 * deactivated. When both vines are cut, chuyenbuoc shows the icon, brings the menu back, starts
 * the cobweb step on choi and destroys the scissors.
 */
using UnityEngine;
using System.Collections;

public class phancat : MonoBehaviour {

	public GameObject objKeo;
	public GameObject iconkeo;
	public GameObject choi;
	public GameObject hd;
	/// <summary>
	/// dem counts cut vines. a and c are the overlap counters for dayleo1 and dayleo3.
	/// </summary>
	int dem,a,b,c;
	GameObject effect;
	void Start () {
		effect =Resources.Load ("effectxong",typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "dayleo1") {
			a ++;
			// At about 0.02 s per physics step, 50 stay calls is roughly one second of contact.
			// Disabling the vine's collider right after keeps this branch from running again.
			if(a == 50){
				ControllerAniTien.tientien.TienCuoi();
				Instantiate(effect,other.transform.position, Quaternion.identity);
				iTween.MoveTo (other.gameObject, iTween.Hash ("position", new Vector3 (other.transform.position.x, other.transform.position.y +1f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
				dem ++;
				other.GetComponent<Collider2D>().enabled=false;
				StartCoroutine (vutdayleo1(other.gameObject));
			}
		}
		if (other.gameObject.name == "dayleo3") {
			c ++;
			if(c == 50){
				Instantiate(effect,other.transform.position, Quaternion.identity);
				ControllerAniTien.tientien.TienCuoi();
				dem ++;
				iTween.MoveTo (other.gameObject, iTween.Hash ("position", new Vector3 (other.transform.position.x, other.transform.position.y +1f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
				other.GetComponent<Collider2D>().enabled=false;
				StartCoroutine (vutdayleo3(other.gameObject));
			}
		}
		// With both vines cut, dragging stops and the cobweb step starts 1 s later, once.
		if (dem == 2) {
			// Raising dem to 3 stops later stay calls from meeting the check again.
			dem ++;
			objKeo.GetComponent<KeoCat>().keo=false;
			Invoke("chuyenbuoc",1);
		}
	}
	void chuyenbuoc()
	{
		iconkeo.SetActive (true);
		iconkeo.GetComponent<Animator> ().enabled = false;
		CsRaVaoMenu.menu.raMenu ();
		choi.GetComponent<CsChoiMangNhen> ().batdau ();
		Destroy(objKeo.gameObject);
	}
	/// <summary>
	/// Starts after the 0.5 s lift. The first cut destroys hint hd, and the null check covers the
	/// second cut. The vine is deactivated once its 0.5 s fall ends.
	/// </summary>
	IEnumerator vutdayleo1(GameObject day1){
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (day1.gameObject, iTween.Hash ("position", new Vector3 (day1.transform.position.x, day1.transform.position.y -5, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(day1.gameObject, iTween.Hash ("scale", new Vector3 (0, 0 ,0), "time", 0.3f, "easetype", iTween.EaseType.linear));
		if (hd !=null){
			Destroy(hd.gameObject);
		}
		yield return new WaitForSeconds(0.5f);
		day1.SetActive (false);
	}
	/// <summary>
	/// Same as vutdayleo1, for dayleo3.
	/// </summary>
	IEnumerator vutdayleo3(GameObject day3){
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (day3.gameObject, iTween.Hash ("position", new Vector3 (day3.transform.position.x, day3.transform.position.y -5, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(day3.gameObject, iTween.Hash ("scale", new Vector3 (0, 0 ,0), "time", 0.3f, "easetype", iTween.EaseType.linear));
		if (hd !=null){
			Destroy(hd.gameObject);
		}
		yield return new WaitForSeconds(0.5f);
		day3.SetActive (false);
	}
}
