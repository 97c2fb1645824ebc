/*
 * Drag behaviour that does nothing until batdau enables its Animator, collider and hd1. While
 * held, BocNuoc and hd2 are shown and the object grows to scale 1. A release hides them and sends
 * it back at scale 0.4, re-arming after 0.3 s. Nothing in this class detects success; the public
 * xong method ends the interaction, returns the object without re-arming it, and enables BtGioQua
 * one second later.
 */
using UnityEngine;
using System.Collections;

public class VoiTamNgua : MonoBehaviour
{
	public GameObject hd1;
	public GameObject hd2;
	public GameObject BocNuoc;
	public GameObject nutGioQua;
	private Vector3 posStart;
	private Vector2 offset;
	private GameObject effect;
	private bool keo;
	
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
			BocNuoc.SetActive(true);
			GetComponent<Animator>().enabled = false;
			hd1.SetActive(false);
			hd2.SetActive(true);
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1,1,0),"time",0.3f,"easetype",iTween.EaseType.linear));
			keo = true;
			posStart = transform.position;
			// posStart and offset are refreshed on every press, so xong returns the object to
			// where the latest drag began.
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
			BocNuoc.SetActive(false);
			// hd2 is checked for null, which includes a destroyed object, before use here and in
			// xong.
			if(hd2 != null)
			{
				hd2.SetActive(false);
			}
			ControllerSound.sound.Amthanh(2);
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0),"time",0.3f,"easetype",iTween.EaseType.linear));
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
	/// <summary>
	/// xong clears keo, so if it is called mid-drag, further drag frames and the release are
	/// ignored. Unlike OnMouseUp, it never starts batbox, so the collider stays off.
	/// </summary>
	public void xong()
	{
		ControllerAniTien.tientien.TienCuoi();
		BocNuoc.SetActive(false);
			if(hd2 != null)
			{
				hd2.SetActive(false);
			}
		ControllerSound.sound.Amthanh(5);
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0),"time",0.3f,"easetype",iTween.EaseType.linear));
			keo = false;
			GetComponent<Collider2D>().enabled = false;
			iTween.MoveTo(gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(next());
	}
	IEnumerator next()
	{
		// The one-second wait outlasts the 0.3 s return tweens before BtGioQua is enabled.
		yield return new WaitForSeconds(1);
		nutGioQua.GetComponent<BtGioQua>().enabled = true;
	}
}
