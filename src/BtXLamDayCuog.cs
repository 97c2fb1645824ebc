/*
 * Counts items through DemVat, which is exposed through the static tatlamcuong set in Start. On
 * the fifth call it spawns the effect loaded in Start at popUpKem. Two seconds later xenngag runs
 * scale, which hides popUpKem and shrinks it. chuyensangthudo then enables btXeNgua on BtXe,
 * spawns the effect at daycuongxin, shows daycuongxin and destroys popUpKem.
 */
using UnityEngine;
using System.Collections;

public class BtXLamDayCuog : MonoBehaviour {
	public static BtXLamDayCuog tatlamcuong;
	public GameObject popUpKem;
	public GameObject daycuongxin;
	public GameObject BtXe;
	private int Count;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("GanDo", typeof (GameObject))as GameObject;
		tatlamcuong = this;
		StartCoroutine (batbox ());
	}
	IEnumerator batbox()
	{
		yield return new WaitForSeconds (3f);
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator tat()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (scale ());
	}
	IEnumerator scale()
	{
		
		popUpKem.GetComponent<SpriteRenderer> ().enabled = false;
		ControllerSound.sound.Amthanh (5);
		iTween.ScaleTo (popUpKem.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		// Together with the 2 second Invoke and the 0.5 second wait, this makes chuyensangthudo
		// run 3 seconds after the fifth DemVat call.
		Invoke ("chuyensangthudo", 0.5f);
	}
	void chuyensangthudo()
	{
		BtXe.GetComponent<btXeNgua> ().enabled = true;
		ControllerAniTien.tientien.TienCuoi ();
		Instantiate(effect,daycuongxin.transform.position,Quaternion.identity);
		daycuongxin.SetActive (true);
		Destroy (popUpKem.gameObject);
	}
	public void xenngag()
	{
		StartCoroutine (scale ());
	}
	public void DemVat()
	{
		Count++;
		// The equality test fires only once; later calls push Count past 5.
		if (Count == 5) {
			Instantiate(effect,popUpKem.transform.position,Quaternion.identity);
			Invoke("xenngag",2f);
		}
	}
}
