/*
 * Watering target for four flowers. Each object named objhoa1 to objhoa4 must stay inside this
 * trigger for 50 physics steps. Then an effect spawns at the matching hoa entry, that flower
 * scales up to full size, and the object's collider turns off. Dem counts watered flowers: the
 * fourth calls xong on binhnuoc's BinhTuoiCay and, 1.4 s later, enables BtGioHoaa on btGioHoa.
 */
using UnityEngine;

public class boxNuoc : MonoBehaviour {

	/// <summary>
	/// objhoa1 to objhoa4 map to indices 0 to 3, so the array needs at least four entries.
	/// </summary>
	public GameObject[]hoa;
	/// <summary>
	/// Dem counts watered flowers. a, b, c and d are per-object overlap counters that are never
	/// reset, so contact time adds up over separate passes.
	/// </summary>
	int Dem,a,b,c,d;
	GameObject effect;
	public GameObject binhnuoc, btGioHoa;

	void Start () {
		effect =Resources.Load ("effectxong",typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "objhoa1") {
			a ++;
			// For example, 30 steps of overlap now and 20 on a later pass bring a to 50 and the
			// flower blooms. Disabling the collider then stops further stay calls, so each branch
			// fires once.
			if(a == 50){
				Dem ++;
				Instantiate (effect, hoa [0].transform.position, Quaternion.identity);
				other.GetComponent<Collider2D>().enabled=false;
				iTween.ScaleTo (hoa[0].gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 0),
				                                               "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
				// The check sits inside every branch so whichever flower finishes last completes
				// the step. The 1.4 s delay is twice the 0.7 s bloom tween.
				if(Dem == 4){
					binhnuoc.GetComponent<BinhTuoiCay>().xong();
					Invoke("haihoa",1.4f);
				}
			}
		}
		if (other.gameObject.name == "objhoa2") {
			b ++;
			if(b == 50){
				Dem ++;
				Instantiate (effect, hoa [1].transform.position, Quaternion.identity);
				other.GetComponent<Collider2D>().enabled=false;
				iTween.ScaleTo (hoa[1].gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 0),
				                                                "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
				if(Dem == 4){
					binhnuoc.GetComponent<BinhTuoiCay>().xong();
					Invoke("haihoa",1.4f);
				}
			}
		}
		if (other.gameObject.name == "objhoa3") {
			c ++;
			if(c == 50){
				Dem ++;
				Instantiate (effect, hoa [2].transform.position, Quaternion.identity);
				other.GetComponent<Collider2D>().enabled=false;
				iTween.ScaleTo (hoa[2].gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 0),
				                                                "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
				if(Dem == 4){
					binhnuoc.GetComponent<BinhTuoiCay>().xong();
					Invoke("haihoa",1.4f);
				}
			}
		}
		if (other.gameObject.name == "objhoa4") {
			d ++;
			if(d == 50){
				Dem ++;
				Instantiate (effect, hoa [3].transform.position, Quaternion.identity);
				other.GetComponent<Collider2D>().enabled=false;
				iTween.ScaleTo (hoa[3].gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 0),
				                                                "time", 0.7f, "easetype", iTween.EaseType.easeOutBounce));
				if(Dem == 4){
					binhnuoc.GetComponent<BinhTuoiCay>().xong();
					Invoke("haihoa",1.4f);
				}
			}
		}

	}
	/// <summary>
	/// Passes control to the next button by enabling its BtGioHoaa component.
	/// </summary>
	void haihoa()
	{
		btGioHoa.GetComponent<BtGioHoaa>().enabled=true;
	}
}
