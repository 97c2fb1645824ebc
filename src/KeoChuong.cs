/*
 * Drag-and-drop behaviour for one sprite that does nothing until batdau turns on its collider and
 * Animator. A press records the start position and a pointer offset, and dragging moves the sprite
 * with the pointer. A plain release shrinks it back to the start and re-arms it after 0.3 s.
 * Touching an object named NguaBuon ends the interaction instead: both colliders are switched off
 * and effects play, two seconds later the sprite returns, and BtChaiRang is enabled a second after
 * that.
 */
using UnityEngine;
using System.Collections;

public class KeoChuong : MonoBehaviour
{
	public GameObject Matngua;
	public GameObject hd1;
	public GameObject hd2;
	public GameObject btbanchai;
	private Vector2 offset;
	private Vector3 posStart;
	private bool keo;
	private GameObject effect;
	
	void Start()
	{
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	
	public void batdau()
	{
		hd1.SetActive(true);
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator>().enabled = true;
	}
	
	void Update()
	{
	}
	
	void OnMouseDown()
	{
		// The collider flag also works as the grab switch: it is off until batdau, during each 0.3
		// s return, and permanently after a NguaBuon hit.
		if(GetComponent<Collider2D>().enabled)
		{
			ControllerSound.sound.Amthanh(6);
			keo = true;
			hd1.SetActive(false);
			hd2.SetActive(true);
			posStart = transform.position;
			GetComponent<Animator>().enabled = false;
			// Example: object at (2,1) and pointer at world (1.5,1) give offset (0.5,0), so moving
			// the pointer to (3,2) puts the object at (3.5,2). Storing the result in a Vector2
			// drops the z from ScreenToWorldPoint.
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1,1,0),"time",0.3f,"easetype",iTween.EaseType.linear));
		}
	}
	
	void OnMouseDrag()
	{
		if(keo == true)
		{
			Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The Vector2 sum converts back to a Vector3 with z set to 0, so the object sits at z
			// 0 while it is dragged.
			transform.position = new Vector2(curScreenPoint.x, curScreenPoint.y) + offset;
		}
	}
	
	void OnMouseUp()
	{
		if(keo == true)
		{
			ControllerSound.sound.Amthanh(5);
			keo = false;
			hd2.SetActive(false);
			// Turning the collider off blocks a new press while the 0.3 s tweens run; tranbox
			// turns it back on once they finish.
			GetComponent<Collider2D>().enabled = false;
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0),"time",0.3f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(tranbox());
		}
	}
	IEnumerator tranbox()
	{
		yield return new WaitForSeconds(0.3f);
		hd1.SetActive(true);
		GetComponent<Animator>().enabled = true;
		GetComponent<Collider2D>().enabled = true;
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == "NguaBuon")
		{
			GetComponent<AudioSource>().enabled = true;
			hd2.SetActive(false);
			// Clearing keo stops OnMouseDrag from moving the object further and makes the later
			// OnMouseUp do nothing, so the return to posStart is left to trachuog.
			keo = false;
			GetComponent<Animator>().enabled = true;
			GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Collider2D>().enabled = false;
			GetComponent<Animator>().SetTrigger("Rung");
			Matngua.GetComponent<Animator>().enabled = true;
			Instantiate(effect,Matngua.transform.position,Quaternion.identity);
			StartCoroutine(trachuog());
		}
	}
	IEnumerator trachuog()
	{
		// posStart is the position recorded by the press that began this drag.
		yield return new WaitForSeconds(2);
		ControllerAniTien.tientien.TienCuoi();
		GetComponent<AudioSource>().enabled = false;
		GetComponent<Animator>().enabled = false;
		hd2.SetActive(false);
		iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0),"time",0.3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		// BtChaiRang is enabled only after the 0.3 s return tweens and one more second have
		// passed.
		btbanchai.GetComponent<BtChaiRang>().enabled = true;
	}
}
