using UnityEngine;

public class CsbtChonGiay : MonoBehaviour {
	public int idd;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		// idd must be a valid index into CsThayGiay's giay array, or selectChonGiay throws.
		ControllerSound.sound.Amthanh (4);
		CsThayGiay.giaytien.selectChonGiay (idd);
		ControllerAniTien.tientien.TienCuoi ();
	}
}
