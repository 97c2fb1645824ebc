/*
 * Counts items tagged hoaqua that enter this trigger, pulling each one into this object and
 * shrinking it away, and finishes after the fourth. BtGioQua enables this component and the item
 * dragging. On the fourth item, BtGioQua.nutqua.tatkeo stops all dragging and gioqua is sent back.
 * About 2.5 seconds later (1 + 1 + 0.5 in an), BtDayCuong on btdaycuong is enabled and gioqua is
 * destroyed.
 */
using UnityEngine;
using System.Collections;

public class BoxMiengAn : MonoBehaviour {
	public GameObject hd;
	public GameObject gioqua;
	public GameObject btdaycuong;
	public Transform posStartGioQua;
	private int dem;
	private bool dcan=true;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		hd.SetActive (true);
		effect = Resources.Load ("effectxong", typeof (GameObject))as GameObject;
		GetComponent<Collider2D> ().enabled = true;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (dcan==true) {
		if (other.gameObject.tag == "hoaqua") {
			ControllerSound.sound.Amthanh(10);

			dem++;
			other.GetComponent<Collider2D> ().enabled = false;
				other.GetComponent<keoHoaQua> ().keo = false;
			hd.SetActive (false);
			GetComponent<Animator> ().enabled = true;
			// The own collider stays off until an turns it back on one second later, so only one
			// item is taken at a time.
			GetComponent<Collider2D> ().enabled = false;
				StartCoroutine (an (other.gameObject));
				if (dem == 4) {
					BtGioQua.nutqua.tatkeo ();
						ControllerSound.sound.Amthanh(5);
					iTween.MoveTo (gioqua.gameObject, iTween.Hash ("position", posStartGioQua.position, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
						ControllerAniTien.tientien.TienCuoi ();
						// dcan blocks any further counting after the fourth item, even though an
						// turns the collider back on.
						dcan = false;
				}

		}	
		}

	}
		IEnumerator an(GameObject qua)
		{
			iTween.MoveTo(qua.gameObject,iTween.Hash("position",gameObject.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(qua.gameObject,iTween.Hash("scale",new Vector3(0f,0f,0f),"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			qua.SetActive (false);
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = true;
			Instantiate(effect,transform.position,Quaternion.identity);
			yield return new WaitForSeconds(1f);
			if(dem==4){
			btdaycuong.GetComponent<BtDayCuong>().enabled=true;
				yield return new WaitForSeconds(0.5f);
				Destroy(gioqua.gameObject);
			}
		}

}
