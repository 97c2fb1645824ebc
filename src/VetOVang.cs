/*
 * Fades objects tagged "vetovang" by 0.01 alpha per stay callback while they overlap this trigger.
 * Each one that reaches zero is replaced by "effectxong". After the third removal it calls
 * chunhan's KeocacItem.xong and destroys this scrubber.
 */
using UnityEngine;

public class VetOVang : MonoBehaviour
{
	GameObject effect ;
	public GameObject hd ;
	public GameObject chunhan;
	int dem;
	void Start ()
	{
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
	}
	
	void Update ()
	{
	
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.tag =="vetovang")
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
				dem++;
				Instantiate (effect, other.transform.position,Quaternion.identity);
				Destroy(other.gameObject);
				if(dem==3)
				{
					chunhan.GetComponent<KeocacItem>().xong();
					Destroy(gameObject.gameObject);
				}
			}
		}
	}
}
