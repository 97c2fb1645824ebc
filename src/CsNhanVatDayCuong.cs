using UnityEngine;

public class CsNhanVatDayCuong : MonoBehaviour {
	public GameObject vatnhan;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// While vatnhan overlaps this trigger, its KeoThaItemLamDayCuong tha stays true; exit clears
	/// it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject == vatnhan) {
			vatnhan.GetComponent<KeoThaItemLamDayCuong>().tha=true;
		}

	}
	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject == vatnhan) {
			vatnhan.GetComponent<KeoThaItemLamDayCuong>().tha=false;
		}
	}
}
