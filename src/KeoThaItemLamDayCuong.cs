/*
 * Drag-to-target behaviour: the sprite can be grabbed from the start, and grabbing it destroys hd
 * and shows the target vatdich. On release, tha decides the outcome; this class only reads it.
 * With tha false, the object flies back to where the press began and can be grabbed again after
 * 0.3 s. With tha true, it is parented under daythietke, snapped to vatdich's position and scale,
 * and locked, and 1.5 s later BtXLamDayCuog.tatlamcuong.DemVat is called once.
 */
using UnityEngine;
using System.Collections;

public class KeoThaItemLamDayCuong : MonoBehaviour
{
	public GameObject hd;
	public GameObject vatdich;
	public GameObject daythietke;
	private Vector2 offset;
	private Vector3 posStart;
	private bool keo;
	public bool tha;
	private GameObject effect;
	
	void Start()
	{
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
		GetComponent<Collider2D>().enabled = true;
		if(hd != null)
		{
			hd.SetActive(true);
		}
	}
	
	void Update()
	{
	}
	
	void OnMouseDown()
	{
		if(GetComponent<Collider2D>().enabled)
		{
			ControllerSound.sound.Amthanh(1);
			if(hd != null)
			{
				// After Destroy, Unity's overloaded null comparison makes hd equal null, so later
				// presses skip this block.
				Destroy(hd.gameObject);
			}
			posStart = transform.position;
			keo = true;
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			vatdich.GetComponent<SpriteRenderer>().enabled = true;
		}
	}
	
	void OnMouseDrag()
	{
		if(keo == true)
		{
			Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector2(curScreenPoint.x, curScreenPoint.y) + offset;
		}
	}
	
	void OnMouseUp()
	{
		// When keo is false, meaning no press reached an enabled collider, neither branch runs.
		if(keo == true && tha == false)
		{
			keo = false;
			vatdich.GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<Collider2D>().enabled = false;
			ControllerSound.sound.Amthanh(5);
			iTween.MoveTo(gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(bayve());
		}
		else if(tha == true && keo == true)
		{
			keo = false;
			vatdich.GetComponent<Collider2D>().enabled = false;
			vatdich.GetComponent<Animator>().enabled = false;
			vatdich.GetComponent<SpriteRenderer>().enabled = false;
			// SetParent keeps the current world position by default, so the move tween below
			// starts from where the pointer left the object.
			gameObject.transform.SetParent(daythietke.transform);
			GetComponent<Collider2D>().enabled = false;
			GetComponent<Animator>().enabled = false;
			ControllerSound.sound.Amthanh(5);
			// The scale tween runs for 1 s and the move for 0.5 s, so the object reaches vatdich
			// before it finishes resizing.
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(vatdich.transform.localScale.x,vatdich.transform.localScale.y,0),"time",1,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(gameObject,iTween.Hash("position",vatdich.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			transform.localEulerAngles = new Vector3(0,0,0);
			StartCoroutine(noEffect());
		}
	}
	IEnumerator noEffect()
	{
		yield return new WaitForSeconds(0.5f);
		Instantiate(effect,transform.position,Quaternion.identity);
		// The effect appears at 0.5 s, when the move tween ends, and DemVat follows one second
		// later.
		yield return new WaitForSeconds(1);
		BtXLamDayCuog.tatlamcuong.DemVat();
	}
	IEnumerator bayve()
	{
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled = true;
	}
}
