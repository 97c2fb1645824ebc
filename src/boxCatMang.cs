/*
 * Counts physics frames in which the object named MangTay stays inside this trigger; on the
 * hundredth it destroys that object, shows objMagCat with the Star2 effect, stops dao's Animator,
 * and one second later enables KeoMangCat on nua1 and nua2.
 */
using UnityEngine;
public class BoxCatMang : MonoBehaviour
{
	public GameObject objMagCat;
	public GameObject hdCat;
	public GameObject dao;
	public GameObject nua1;
	public GameObject nua2;
	 int dem;
	private GameObject effect;

	void Start()
	{	
		 effect = (GameObject)Resources.Load ("Star2", typeof(GameObject));
	}
	void Update()
	{	

	}
	void OnTriggerStay2D(Collider2D other)
	{
		if (other.gameObject.name == "MangTay") {

			hdCat.SetActive (false);
			dem +=1;
			// Equality rather than >= means this block runs once; later frames only push dem past
			// 100.
			if (dem == 100) {
				ControllerAniTien.tientien.TienCuoi ();
					Destroy (other.gameObject);
					objMagCat.SetActive (true);
					dao.GetComponent<Animator> ().enabled = false;
					Instantiate (effect, objMagCat.transform.position, Quaternion.identity);
					dao.GetComponent<KeoDaoCatLv9>().ve();
				Invoke ("tiep", 1f);

			}

		}
	}
	void tiep()
	{
		nua1.GetComponent<KeoMangCat> ().enabled = true;
		nua2.GetComponent<KeoMangCat> ().enabled = true;
	}
}
