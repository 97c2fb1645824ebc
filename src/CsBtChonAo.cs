using UnityEngine;

public class CsBtChonAo : MonoBehaviour {
	public int idd;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		// idd must be a valid index into CsThayVay's vay array, or selectvay throws.
		CsThayVay.vaytien.selectvay (idd);
		ControllerAniTien.tientien.TienCuoi ();
	}
}
