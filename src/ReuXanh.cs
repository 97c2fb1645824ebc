/*
 * Fades each object tagged "Reu" by 0.01 alpha per stay callback while it overlaps this trigger.
 * At zero it spawns "Star2" and destroys that object. On the third removal it calls chunhan's
 * KeocacItem.xong and destroys its own object, so dem never counts past three.
 */
using UnityEngine;

public class ReuXanh : MonoBehaviour {
	GameObject effect ;
	public GameObject hd ;
	public GameObject chunhan;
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
		if(other.gameObject.tag =="Reu")
		{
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
					Destroy (gameObject.gameObject );
				}
			}
		}
	}
}
