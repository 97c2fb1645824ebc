using UnityEngine;

public class BtCHuyenJob : MonoBehaviour {
    public GameObject ketthuc;
    public GameObject anh;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        // Nothing disables this button, so each tap replays sound 0.
        ControllerSound.sound.Amthanh(0);
        ketthuc.SetActive(true);
        anh.SetActive(false);
    }
}
