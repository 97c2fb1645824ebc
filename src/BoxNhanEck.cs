/*
 * Accepts dragged objects tagged "Reu". Start switches on the KeocacEck scripts of eckk1 and
 * eckk2. When one of them enters this trigger, its collider, animator and keo flag are turned off,
 * the hints are cleared, and it glides onto this box over 0.5 s. The coroutine waits those same
 * 0.5 s, calls BtGayPhep.gay.khoidong and destroys the object, so it disappears on arrival.
 */
using UnityEngine;
using System.Collections;

public class BoxNhanEck : MonoBehaviour
{
	public GameObject hd ;
	public GameObject hd2 ;
	public GameObject eckk1;
	public GameObject eckk2;

	GameObject effect ;
	void Start ()
	{
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		eckk1.GetComponent<KeocacEck>().enabled = true;
		eckk2.GetComponent<KeocacEck>().enabled = true;
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.gameObject.tag == "Reu")
		{
			hd2.SetActive (false );
			Instantiate (effect, transform.position,Quaternion.identity);
			other.GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Animator>().enabled = false;
			other.GetComponent<KeocacEck>().keo = false;
			Destroy(hd.gameObject);
			iTween.MoveTo (other.gameObject, iTween.Hash ("position",gameObject.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine (xoaNhai(other.gameObject));
		}
	}
	IEnumerator xoaNhai(GameObject nhai)
	{
		yield return new WaitForSeconds(0.5f);
		BtGayPhep.gay.khoidong();
		Destroy(nhai.gameObject);
	}
}
