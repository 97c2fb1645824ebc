using UnityEngine;

public class BtPrvacy : MonoBehaviour {
	public GameObject dailog;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// OnMouseDown needs a Collider on this object. BtdaiLog hides the dialog again.
	/// </summary>
	void OnMouseDown(){

		GetComponent<AudioSource>().Play();
        dailog.SetActive(true);

		
	}
}
