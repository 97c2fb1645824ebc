/*
 * Runs a piece that does nothing until Bat has been called three times, then lets the player drag
 * it onto an object named ThanBanChai, where a scripted run of moves and effects plays before the
 * piece destroys itself and enables CsKeoCat on keoCat. Other scripts reach Bat through the static
 * lokeo, so Start must have run before they call it. A drop anywhere else sends the piece back to
 * where the drag began. The collider gates each step: batHd turns it on one second after the third
 * Bat, it is off during every return, and it stays off once the run starts.
 */
using UnityEngine;
using System.Collections;

public class CsLoKeo : MonoBehaviour {
	public GameObject BanChai;
	public GameObject effectKeo;
	public GameObject hd;
	public GameObject keoCat;
	public Transform vitritarGetBanChai;
	/// <summary>
	/// Set in Start; KeoDoVat and KeoNut call Bat through it, and with more than one instance
	/// whichever Start runs last is the one they reach.
	/// </summary>
	public static CsLoKeo lokeo;
	/// <summary>
	/// Counts the Bat calls; only the exact value 3 unlocks the piece, so a fourth or later call
	/// changes nothing.
	/// </summary>
	private int Counts= 0;
	private Vector2 offset;
	private Vector3 posStart;
	private bool keo=false;
	private GameObject effect;
	public Transform[] Points;
	public Transform[] pointEff;
	
	void Start () {
		// Star2 is loaded from a Resources folder and spawned at each pointEff position during
		// dankeo.
		effect= Resources.Load("Star2",typeof(GameObject)) as GameObject;

		lokeo=this;
	}
	public void Bat(){
		Counts++;
		if(Counts==3){
			GetComponent<Animator>().enabled=true;
			BanChai.GetComponent<Collider2D>().enabled=true;
			iTween.MoveTo(BanChai.gameObject,iTween.Hash("position",vitritarGetBanChai.position,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
			// The piece's own collider comes back after one second, once BanChai's 0.5 s move has
			// ended.
			StartCoroutine(batHd());
		}
	}
	IEnumerator batHd(){
		yield return new WaitForSeconds(1);
		GetComponent<Collider2D>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(1);
			keo=true;
			if(hd!=null){
				hd.SetActive(true);
			}
			// Keeps the grab point under the cursor: piece at (2,1), click at world (1.5,0.5)
			// gives offset (0.5,0.5), so a cursor at (3,3) puts the piece at (3.5,3.5).
			offset=transform.position-Camera.main.ScreenToWorldPoint(Input.mousePosition);
			posStart=transform.position;
		}
	}
	void OnMouseDrag(){
		if(keo==true){
			Vector2 vitrichuan=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Assigning a Vector2 to the position sets z to 0.
			transform.position=vitrichuan + offset;
		}
	}
	/// <summary>
	/// A missed drop disables the collider for the 0.3 s return; trabox turns it back on.
	/// </summary>
	void OnMouseUp(){
		if(keo==true){
			if(hd!=null){
				hd.SetActive(false);
			}
			keo=false;
			GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(3);
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(trabox());
		}
	}
	IEnumerator trabox(){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name=="ThanBanChai"){
			if(hd!=null){
				Destroy(hd.gameObject);
			}
			keo=false;
			// With keo cleared and both colliders off, the drop cannot fire twice and the
			// OnMouseUp that follows does nothing.
			GetComponent<Collider2D>().enabled=false;
			other.GetComponent<Collider2D>().enabled=false;
			StartCoroutine(dankeo());
		}
	}
	IEnumerator dankeo(){

		// Steps through Points[0] to Points[4] and pointEff[0] to pointEff[3], so the arrays need
		// at least five and four entries; the waits add up to 10 s before next is scheduled 0.5 s
		// later.
		iTween.MoveTo(transform.gameObject,iTween.Hash("position",Points[0].position,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(transform.gameObject,iTween.Hash("rotation",new Vector3(0,0,0),"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		effectKeo.SetActive(true);
		yield return new WaitForSeconds(2f);
		Instantiate(effect,pointEff[0].position,Quaternion.identity);
		effectKeo.SetActive(false);
		iTween.MoveTo(transform.gameObject,iTween.Hash("position",Points[1].position,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		effectKeo.SetActive(true);

		yield return new WaitForSeconds(2f);
		effectKeo.SetActive(false);
		Instantiate(effect,pointEff[1].position,Quaternion.identity);

		iTween.MoveTo(transform.gameObject,iTween.Hash("position",Points[2].position,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		effectKeo.SetActive(true);

		yield return new WaitForSeconds(2f);
		effectKeo.SetActive(false);

		Instantiate(effect,pointEff[2].position,Quaternion.identity);
		iTween.MoveTo(transform.gameObject,iTween.Hash("position",Points[3].position,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		effectKeo.SetActive(true);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(transform.gameObject,iTween.Hash("position",Points[4].position,"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		ControllerSound.sound.battienCuoi();
		Instantiate(effect,pointEff[3].position,Quaternion.identity);
		effectKeo.SetActive(false);
		Invoke("next",0.5f);

	}
	void next(){
		// Destroy takes effect at the end of the frame, so the next line still runs.
		Destroy(gameObject);
		keoCat.GetComponent<CsKeoCat>().enabled=true;
	}
}
