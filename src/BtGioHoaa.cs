/*
 * A one-shot button. Start makes it clickable and shows hdBam. The first click destroys hdBam,
 * turns off this object's collider and animator, activates GioHoa and calls vaoMenu.
 */
using UnityEngine;

public class BtGioHoaa : MonoBehaviour {
public GameObject GioHoa;
public GameObject hdBam;

	// Use this for initialization
	void Start () {
	GetComponent<Collider2D>().enabled=true;
		GetComponent<Animator>().enabled=true;
		hdBam.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			Destroy(hdBam.gameObject);
			GetComponent<Collider2D>().enabled =false;
			GetComponent<Animator>().enabled=false;
			GioHoa.SetActive(true);
			CsRaVaoMenu.menu.vaoMenu();
		}
		
	}
}
