/*
 * Finish button that closes the decoration screen on click. It destroys bongrang and every menu in
 * cacMenu, shows bgTraRang and quangSang, hides bg2's sprite and popUp, and hands Rang over by
 * enabling its KeoRangLv7.
 */
using UnityEngine;

public class Bttick : MonoBehaviour
{

	public GameObject bg2;
	public GameObject popUp;
	public GameObject Rang;
	public GameObject quangSang;
	public GameObject bgTraRang;
	public GameObject bongrang;
	Transform cha ;
	public GameObject [] cacMenu;
	void Start ()
	{
	
	}
	

	void Update ()
	{
	
	}

	void OnMouseDown()
	{
		if (GetComponent<Collider2D> ().enabled == true )
		{
			Destroy(bongrang.gameObject);
			bgTraRang.SetActive (true );
			bg2.GetComponent<SpriteRenderer>().enabled = false ;
			for(int a=0 ;a<cacMenu.Length;a++)
			{
				Destroy(cacMenu[a].gameObject);
			}
			GetComponent<Collider2D>().enabled = false ;
			// cha is never assigned in this class, so this call moves Rang to the scene root.
			Rang.transform.SetParent(cha);
			Rang.GetComponent<KeoRangLv7>().enabled = true ;
			quangSang.SetActive (true );
			popUp.SetActive (false );
		}
	}
}
