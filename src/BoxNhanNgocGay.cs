/*
 * Reacts only to the exact object assigned to ngocchuan: it spawns "Star2", destroys that object,
 * stops this box's collider and animation, resets its sprite to opaque white and calls
 * KeoGayPhepLv8.gaylv8.khoidong.
 */
using UnityEngine;

public class BoxNhanNgocGay : MonoBehaviour
{
	public GameObject ngocchuan;
	GameObject effect ;
	void Start ()
	{
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
	}

	void Update ()
	{

	}
	void OnTriggerEnter2D (Collider2D other)
	{ 
		if(other.gameObject == ngocchuan)
		{
			Instantiate (effect, transform.position,Quaternion.identity);
			Destroy(ngocchuan);
			GetComponent<Collider2D>().enabled = false;
			GetComponent<Animator>().enabled = false;
			GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			KeoGayPhepLv8.gaylv8.khoidong();
		}
	}
}
