using UnityEngine;

public class CsBtChonCanh : MonoBehaviour {
	public int idd;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		ControllerSound.sound.Amthanh (4);
		// idd must be a valid index into CsThayCanh's canh array, or selectCanh throws.
		CsThayCanh.canhtien.selectCanh (idd);
		ControllerAniTien.tientien.TienCuoi ();
	}
}
