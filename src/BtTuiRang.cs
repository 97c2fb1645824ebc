/*
 * Lets the player drag this object and slides it back when it is released elsewhere; touching an
 * object named "TienRang" runs a timed sequence instead. The trigger clears keo, so dragging stops
 * and OnMouseUp does nothing. tiep and next then play animation, sounds and ControllerAniTien
 * calls before enabling CsGayTien on gayTien and destroying this object. The collider works as the
 * input lock: it is off during each tween, and after a plain release batbox turns it back on.
 */
using UnityEngine;
using System.Collections;

public class BtTuiRang : MonoBehaviour {
	public Transform pos1;
	public Transform pos2;
	public GameObject tui2;
	public GameObject hd;
	public GameObject hd2;
	public GameObject effectSao;
	public GameObject daube;
	public GameObject gayTien;
	
	private Vector2 offset;
	private Vector3 PosStart;
	private bool keo;	
	private GameObject effect;
	// Use this for initialization
	void Start () {
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
		


	}
	
	void Awake () {
		
				effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		if(GetComponent<Collider2D> ().enabled)
		{
			ControllerSound.sound.Amthanh(0);
			hd.SetActive (false);
			hd2.SetActive (true);

			keo = true;
			PosStart = transform.position;
			// The offset keeps the grab point under the cursor: with the object at (2, 1) and a
			// click at (2.5, 1.2), offset is (-0.5, -0.2), so moving the mouse to (4, 3) puts the
			// object at (3.5, 2.8).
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
			keo = false;
			hd2.SetActive (false);
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(1);	iTween.MoveTo (gameObject, iTween.Hash ("position", PosStart, "time",0.3f,"easetype",iTween.EaseType.linear));			StartCoroutine (batbox());

		}		
	}

	IEnumerator batbox(){
		// The wait equals the 0.3 second return tween, so the object cannot be grabbed again until
		// it is back at PosStart.
		yield return new WaitForSeconds (0.3f);
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;

	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "TienRang") {
			hd2.SetActive (false);
			keo = false;
			// Nothing turns the collider back on before next destroys the object, so input ends
			// here for good.
			GetComponent<Collider2D>().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("position", pos1.position, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (tiep());
		}
	}
	IEnumerator tiep(){
		// Timeline from the trigger: 0.3 s move to pos1, 2 s of the "xoay" animation, 0.5 s move
		// and rotation to pos2, then 3 s before next, about 5.8 s in all.
		yield return new WaitForSeconds (0.3f);
		ControllerSound.sound.Amthanh(5);
		GetComponent<Animator> ().SetTrigger ("xoay");
		yield return new WaitForSeconds (2);
		ControllerAniTien.tientien.Phep ();
		GetComponent<Animator> ().enabled = false;
		Instantiate (effect, transform.position, Quaternion.identity);
		ControllerSound.sound.Amthanh(1);
		iTween.MoveTo (gameObject, iTween.Hash ("position", pos2.position, "time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3(0,0,128), "time",0.5f,"easetype",iTween.EaseType.linear));	

		

		yield return new WaitForSeconds (0.5f);
		effectSao.SetActive (true);
		Invoke ("next", 3);
	}

	void next(){
		tui2.SetActive (true);
		ControllerAniTien.tientien.TienCuoi ();
		Instantiate (effect, daube.transform.position, Quaternion.identity);
		gayTien.GetComponent<CsGayTien>().enabled = true;
		Destroy (gameObject);
	}
}
