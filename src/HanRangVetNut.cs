/*
 * Fades objects tagged "saurang" while they stay in this trigger, taking 0.01 alpha per stay
 * callback, so one at full opacity needs about 100 callbacks. A fully faded object is replaced by
 * "Star2". The third removal calls chunhan's KeocacItem.xong, destroys particle, and enables the
 * BtChonThanhThay on menutrangtri 1.5 s later.
 */
using UnityEngine;
using System.Collections;

public class HanRangVetNut : MonoBehaviour
{
	GameObject effect ;
	public GameObject hd ;
	public GameObject chunhan;
	public GameObject particle;
	public GameObject menutrangtri;
	int dem ;
	void Start ()
	{
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
	}

	void Update ()
	{

	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.tag =="saurang")
		{
			// Unity objects that have been destroyed compare equal to null, so after the first
			// contact this check skips the destroy.
			if(hd !=null)
			{
				Destroy(hd.gameObject);
			}
			Color tempColor = other.GetComponent<SpriteRenderer>().color;
			tempColor.a -= 0.01f;
			other.GetComponent<SpriteRenderer>().color = tempColor;
			if(tempColor.a <= 0)
			{
				dem ++ ;
				Instantiate (effect, other.transform.position,Quaternion.identity);
				Destroy(other.gameObject);
				if(dem ==3)
				{
					chunhan.GetComponent<KeocacItem>().xong();
					Destroy (particle.gameObject );
					StartCoroutine (nextt());
				}
			}
		}
	}
	IEnumerator nextt()
	{
		yield return new WaitForSeconds(1.5f);
		menutrangtri.GetComponent<BtChonThanhThay>().enabled = true ;
	}
	
}
