/*
 * Runs a timed water-filling sequence once an object named "GayBanPhep" enters this trigger. On
 * entry it removes the hdbanthan hint, turns this collider off so later entries are ignored, and
 * spawns the "effectxong" prefab where the object is. The coroutine then waits one second between
 * steps: it hides hdlaygayPhep and destroys the object, scales nuocDuoi and then nuocTren to full
 * size, shows effectgiaidc and nuoc3, and finally calls ControllerAniTien.tientien.TienCuoi and
 * BtPhaThuoc.phathuoc.khoidong.
 */
using UnityEngine;
using System.Collections;

public class BoxBePhunNuoc : MonoBehaviour
{
	public GameObject hdbanthan ;

	public GameObject nuocDuoi;
	public GameObject nuocTren;
	public GameObject nuoc3;
	public GameObject effectgiaidc;
	public GameObject hdlaygayPhep;

	GameObject effect;
	void Start ()
	{
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;
	}

	void Update ()
	{
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.gameObject.name == "GayBanPhep")
		{
			Destroy(hdbanthan.gameObject );
			GetComponent<Collider2D>().enabled = false;
			Instantiate (effect, other.transform.position,Quaternion.identity);
			StartCoroutine (tiep(other.gameObject));
		}
	}
	IEnumerator tiep(GameObject gay)
	{
		yield return new WaitForSeconds(1f);
		hdlaygayPhep.SetActive (false );
		Destroy(gay.gameObject );
		// Each scale tween lasts 1 s, the same as the wait that follows it, so the upper water
		// starts only after the lower one has filled.
		iTween.ScaleTo (nuocDuoi.gameObject, iTween.Hash ("scale",new Vector3(1f,1f,0f),"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (nuocTren.gameObject, iTween.Hash ("scale",new Vector3(1f,1f,0f),"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		effectgiaidc.SetActive (true );
		nuoc3.SetActive (true );
		yield return new WaitForSeconds (1f);
		ControllerAniTien.tientien.TienCuoi ();
		yield return new WaitForSeconds (1f);
		BtPhaThuoc.phathuoc.khoidong ();

	}
}
