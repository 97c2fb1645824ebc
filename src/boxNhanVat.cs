/*
 * Sets KeoDoVat.tha on TarGetObj to true while TarGetObj overlaps this trigger, and back to false
 * when it leaves; other colliders are ignored.
 */
using UnityEngine;

public class boxNhanVat : MonoBehaviour {
    public GameObject TarGetObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject == TarGetObj.gameObject)
        {
            TarGetObj.GetComponent<KeoDoVat>().tha = true;
        }

	}
	void OnTriggerExit2D(Collider2D other) {
        if (other.gameObject == TarGetObj.gameObject)
        {
            TarGetObj.GetComponent<KeoDoVat>().tha = false;
        }
	}
}
