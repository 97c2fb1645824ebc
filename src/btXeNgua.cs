/*
 * One-shot button that starts a scripted sequence. Start shows xeto, bounces menu2 to
 * posStartMenu2, and after one second shows hd and enables this object's Animator and collider.
 * The first click turns the collider off for good, slides menu2 to posTarGetMenu2 and runs tiep.
 * tiep moves tien, ngua and xeto to their targets in overlapping tweens and then passes control to
 * keongua.
 */
using UnityEngine;
using System.Collections;

public class btXeNgua : MonoBehaviour
{
	public GameObject tien;
	public GameObject ngua;
	public GameObject xeto;
	public GameObject hd;
	public GameObject menu2;
	public Transform posStartMenu2;
	public Transform posTarGetMenu2;
	public Transform postartGetTien;
	public Transform posTarGetngua;
	public Transform postarGetXe;
	public Transform banhxe1;
	public Transform banh2;
	private GameObject effect;
	
	void Start ()
	{
		xeto.SetActive(true);
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
		iTween.MoveTo(menu2.gameObject,iTween.Hash("position",posStartMenu2.position, "time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine(bathd());
	}
	IEnumerator bathd ()
	{
		yield return new WaitForSeconds(1);
		hd.SetActive(true);
		GetComponent<Animator>().enabled = true;
		GetComponent<Collider2D>().enabled = true;
	}
	
	void Update ()
	{
	}
	void OnMouseDown()
	{
		// The collider stays off until bathd finishes, so clicks in the first second are ignored.
		if(GetComponent<Collider2D>().enabled)
		{
			GetComponent<Collider2D>().enabled = false;
			GetComponent<Animator>().enabled = false;
			hd.SetActive(false);
			iTween.MoveTo(menu2.gameObject,iTween.Hash("position",posTarGetMenu2.position, "time",0.5f,"easetype",iTween.EaseType.linear));
			StartCoroutine(tiep());
		}
	}
	/// <summary>
	/// Timeline from the click: at 1 s TienBay runs and tien starts a 4 s move, at 2 s ngua starts
	/// a 2 s move, at 4 s ngua gets macdinh and xeto moves for 2 s, and at 6 s the banh2 and
	/// banhxe1 Animators stop and keongua is enabled.
	/// </summary>
	IEnumerator tiep()
	{
		yield return new WaitForSeconds(1);
		ControllerAniTien.tientien.TienBay();
		iTween.MoveTo(tien.gameObject,iTween.Hash("position",postartGetTien.position, "time",4,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		ngua.GetComponent<Animator>().SetTrigger("chay");
		iTween.MoveTo(ngua.gameObject,iTween.Hash("position",posTarGetngua.position, "time",2,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		ngua.GetComponent<Animator>().SetTrigger("macdinh");
		iTween.MoveTo(xeto.gameObject,iTween.Hash("position",postarGetXe.position, "time",2,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		banh2.GetComponent<Animator>().enabled = false;
		banhxe1.GetComponent<Animator>().enabled = false;
		ngua.GetComponent<keongua>().enabled = true;
	}
}
