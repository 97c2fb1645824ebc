using UnityEngine;

public class BtChonLongVu : MonoBehaviour {

	public int idd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Sends this button's idd to SelectLongvuto. Each button needs its own idd.
	/// </summary>
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			SelectLongvuto.longvu.showLong(idd);
		}
	}
}
