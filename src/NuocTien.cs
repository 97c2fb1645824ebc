/*
 * Drag behaviour for an object that does nothing until batdau enables its Animator, collider and
 * hd1. A press swaps hd1 for hd2 and grows the sprite to scale 1, and dragging follows the
 * pointer. A release shrinks it to 0.6 and sends it back, re-arming after 0.3 s. Touching an
 * object named MiegNgua ends the drag there instead: batdauuong plays a timed sequence on this
 * object, nuoctrongbinh, the touched object and longmaybuon, then chuyenbuoc hands over to
 * CsChaiLong and removes this object.
 */
using UnityEngine;
using System.Collections;

public class NuocTien : MonoBehaviour
{
	public GameObject hd1;
	public GameObject hd2;
	public GameObject nuoctrongbinh;
	public GameObject longmaybuon;
	public GameObject miengngua;
	public GameObject btChaiLong;
	public GameObject chaiko;
	public Sprite MiengCuoi;
	private Vector3 posStart;
	private Vector2 offset;
	private GameObject effect;
	private bool keo;
	public Transform posUongThuoc;
	
	void Start()
	{
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	
	public void batdau()
	{
		GetComponent<Animator>().enabled = true;
		GetComponent<Collider2D>().enabled = true;
		hd1.SetActive(true);
	}
	
	void Update()
	{
	}
	
	void OnMouseDown()
	{
		if(GetComponent<Collider2D>().enabled)
		{
			ControllerSound.sound.Amthanh(1);
			GetComponent<Animator>().enabled = false;
			hd1.SetActive(false);
			hd2.SetActive(true);
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1,1,0),"time",0.3f,"easetype",iTween.EaseType.linear));
			keo = true;
			posStart = transform.position;
			// offset keeps the grab point under the pointer: an object at (0,2) grabbed at world
			// (0.2,1.8) gives offset (-0.2,0.2).
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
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
		if(keo == true)
		{
			ControllerSound.sound.Amthanh(5);
			hd2.SetActive(false);
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.6f,0.6f,0),"time",0.3f,"easetype",iTween.EaseType.linear));
			keo = false;
			GetComponent<Collider2D>().enabled = false;
			iTween.MoveTo(gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(batbox());
		}
	}
	IEnumerator batbox()
	{
		yield return new WaitForSeconds(0.3f);
		GetComponent<Animator>().enabled = true;
		hd1.SetActive(true);
		GetComponent<Collider2D>().enabled = true;
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == "MiegNgua")
		{
			ControllerSound.sound.Amthanh(5);
			// hd2 is destroyed, not hidden; with keo cleared and the collider off, neither
			// OnMouseUp nor OnMouseDown gets past its guard to touch it again.
			Destroy(hd2.gameObject);
			keo = false;
			other.GetComponent<Collider2D>().enabled = false;
			GetComponent<Collider2D>().enabled = false;
			// The move, the rotation to 40 degrees about z and the scale tween each run for 0.5 s,
			// which matches the first wait in batdauuong.
			iTween.MoveTo(gameObject,iTween.Hash("position",posUongThuoc.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(gameObject,iTween.Hash("rotation", new Vector3(0,0,40), "time", 0.5f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1,1,1),"time",0.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine(batdauuong(other.gameObject));
		}
	}
	/// <summary>
	/// Timeline from the hit: at 0.5 s the molapbinh trigger is set, at 1.5 s nuoctrongbinh starts
	/// shrinking to zero over 2 s, at 2 s mom gets MiengCuoi, at 2.5 s longmaybuon turns to -180
	/// degrees, at 3.4 s the effect appears, and chuyenbuoc runs about 0.1 s later.
	/// </summary>
	IEnumerator batdauuong(GameObject mom)
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<Animator>().SetTrigger("molapbinh");
		GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(1);
		iTween.ScaleTo(nuoctrongbinh.gameObject,iTween.Hash("scale",new Vector3(0,0,0),"time",2,"easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.5f);
		mom.GetComponent<Animator>().enabled = true;
		// mom is the object whose collider set off the hit, and it may differ from the miengngua
		// field whose Animator chuyenbuoc turns off.
		mom.GetComponent<SpriteRenderer>().sprite = MiengCuoi;
		yield return new WaitForSeconds(0.5f);
		longmaybuon.transform.eulerAngles = new Vector3(0,0,-180);
		yield return new WaitForSeconds(0.9f);
		ControllerSound.sound.Amthanh(8);
		Instantiate(effect,mom.transform.position,Quaternion.identity);
		Invoke("chuyenbuoc",0.1f);
	}
	void chuyenbuoc()
	{
		ControllerAniTien.tientien.TienCuoi();
		miengngua.GetComponent<Animator>().enabled = false;
		chaiko.SetActive(true);
		// Destroy takes effect at the end of the frame, so the batdau call on the next line still
		// runs.
		Destroy(gameObject);
		btChaiLong.GetComponent<CsChaiLong>().batdau();
	}
}
