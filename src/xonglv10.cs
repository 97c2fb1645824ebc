using UnityEngine;

public class xonglv10 : MonoBehaviour {
	public GameObject ketthuc;
	// Use this for initialization
	void Start () {
		// The ending object appears, with sound 0, two seconds after this object starts.
		Invoke ("xongmedi", 2);
	}
	void xongmedi(){
		ControllerSound.sound.Amthanh (0);
		ketthuc.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
