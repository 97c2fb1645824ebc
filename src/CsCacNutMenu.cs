/*
 * Shows hd and enables its Animator and collider on start. One click plays sound 0, stops the
 * Animator, resets the rotation to zero, disables the collider, hides hd and activates chucnag.
 */
using UnityEngine;

public class CsCacNutMenu : MonoBehaviour {
    public GameObject hd;
    public GameObject chucnag;
    // Use this for initialization
    void Start()
    {
        hd.SetActive(true);
        GetComponent<Animator>().enabled = true;
        GetComponent<Collider2D>().enabled = true;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled == true)
        {
            ControllerSound.sound.Amthanh(0);
            GetComponent<Animator>().enabled = false;
            transform.localEulerAngles = new Vector3(0, 0, 0);
            GetComponent<Collider2D>().enabled = false;
            hd.SetActive(false);
            chucnag.SetActive(true);
            
        }
    }
}
