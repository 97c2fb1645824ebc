/*
 * Handles a drag step that BtTuiRang.next enables: the object can be dragged and slides back on
 * release, and touching an object named "Rangbe" sets chek, reveals that object and starts tiep.
 * tiep moves tien alongside ControllerAniTien calls, then spins rangbe into tien while shrinking
 * it, and sends tien on to poss2. next then activates randomgiacmo and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class CsGayTien : MonoBehaviour {

	public GameObject gay2;
	public GameObject hd;
	public GameObject hd2;
	public GameObject effectSao;
	public GameObject rangbe;
	public GameObject tien;
	public GameObject postienlayrang;
	public GameObject poss2;
	public GameObject randomgiacmo;
	
	private Vector2 offset;
	private Vector3 PosStart;
	private bool keo;	
	private bool chek;
	private GameObject effect;
	
	
	void Start () {
		// Start runs when the component is first enabled, so if it begins disabled this setup
		// waits until BtTuiRang.next enables it.
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	
	void Awake () {
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnMouseDown()
	{
		if(GetComponent<Collider2D> ().enabled)
		{
			ControllerSound.sound.Amthanh(0);
			effectSao.SetActive(true);
			hd.SetActive (false);
			// hd2 is destroyed on the first "Rangbe" hit, and Unity's overloaded null check treats
			// a destroyed object as null, so these guards keep later presses from touching it.
			if(hd2 != null){hd2.SetActive (true);}
			
			keo = true;
			PosStart = transform.position;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);		
		}
	}
	
	void OnMouseDrag()
	{		
		if (keo) {			
			Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector2 (pos.x, pos.y) + offset;
		}
	}
	
	void OnMouseUp()
	{
		if (keo) {

			// Before a "Rangbe" hit the object slides back and is re-enabled after 0.3 s; after
			// one, chek is true, so the slide plays with sound 3 and the collider stays off.
			if(chek == false){
			effectSao.SetActive(false);
			keo = false;
			if(hd2 != null){hd2.SetActive (false);}
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(1);
			iTween.MoveTo (gameObject, iTween.Hash ("position", PosStart, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (batbox());
			
			}
			if(chek)
			{
				effectSao.SetActive(false);
				keo = false;
				if(hd2 != null){hd2.SetActive (false);}
				GetComponent<Collider2D> ().enabled = false;
				ControllerSound.sound.Amthanh(3);
				iTween.MoveTo (gameObject, iTween.Hash ("position", PosStart, "time",0.3f,"easetype",iTween.EaseType.linear));
			}
		}		
	}
	
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;}	

	void OnTriggerEnter2D(Collider2D other)
	{		
		if (other.gameObject.name == "Rangbe") {
			// keo stays true here, so the drag goes on until release, and chek makes that release
			// final.
			chek = true;
			// Disabling the other collider keeps this branch from running twice.
			other.GetComponent<Collider2D>().enabled = false;
			if(hd2 != null){Destroy (hd2.gameObject);}
			Instantiate (effect, other.transform.position, Quaternion.identity);
			other.GetComponent<SpriteRenderer>().enabled =true;
			StartCoroutine(tiep());
			
		} 
	}
	IEnumerator tiep(){
		// Timeline: 1 s wait, tien flies to postienlayrang for 1 s, 0.5 s stand, 0.5 s Phep,
		// rangbe flies into tien while shrinking for 1 s, 1 s pause, tien flies to poss2 for 1 s,
		// then next after 2 s, about 8 s in all.
		yield return new WaitForSeconds (1);
		ControllerSound.sound.Amthanh(2);

		ControllerAniTien.tientien.TienBay ();
		iTween.MoveTo (tien.gameObject, iTween.Hash ("position", postienlayrang.transform.position, "time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo	(tien.gameObject, iTween.Hash("scale",new Vector3(.25f,.25f,0),"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1);
		ControllerAniTien.tientien.TienDung ();
		yield return new WaitForSeconds (.5f);
		ControllerSound.sound.Amthanh(5);
		ControllerAniTien.tientien.Phep ();
		yield return new WaitForSeconds (.5f);
		ControllerSound.sound.Amthanh(1);
		effectSao.SetActive(false);
		GetComponent<SpriteRenderer> ().enabled = false;
		keo = false;
		// Any drag still in progress ends here, since keo and the collider are both cleared.
		GetComponent<Collider2D> ().enabled = false;
		iTween.RotateTo (rangbe.gameObject, iTween.Hash ("rotation", new Vector3(0,0,720), "time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (rangbe.gameObject, iTween.Hash ("position", tien.transform.position, "time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo	(rangbe.gameObject, iTween.Hash("scale",new Vector3(0,0,0),"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1);
		Instantiate (effect, tien.transform.position, Quaternion.identity);
		yield return new WaitForSeconds (1f);
		ControllerSound.sound.Amthanh(3);	
		ControllerAniTien.tientien.TienBay ();		
		
		iTween.MoveTo (tien.gameObject, iTween.Hash ("position", poss2.transform.position, "time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo	(tien.gameObject, iTween.Hash("scale",new Vector3(.3f,.3f,0),"time",1f,"easetype",iTween.EaseType.linear));
		
		
		yield return new WaitForSeconds (1);
		gay2.SetActive(true);
		ControllerAniTien.tientien.TienCuoi ();
		Invoke ("next",2f);
	}
	
	
	void next(){
		randomgiacmo.SetActive(true);
		Destroy (gameObject);
	}
	
	

	
}
