/*
 * Fades a single object tagged "nut" by 0.01 alpha per stay callback while it overlaps this
 * trigger. Once it is fully faded, it is replaced by "effectxong", chunhan's KeocacItem.xong is
 * called, and this scrubber destroys itself, so xong runs once.
 */
using UnityEngine;

public class VetNut : MonoBehaviour
{
	GameObject effect ;
	public GameObject hd ;
	public GameObject chunhan;

	void Start ()
	{
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
	}
	
	void Update ()
	{
	
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.tag =="nut")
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
				Instantiate (effect, other.transform.position,Quaternion.identity);
				Destroy(other.gameObject);
				chunhan.GetComponent<KeocacItem>().xong();
				Destroy(gameObject.gameObject);
			}
		}
	}
}
