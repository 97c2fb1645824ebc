/*
 * Fires be's VoTay trigger on start. A single click plays this object's sound, shrinks the button
 * to 0.8 scale and back to 1 in 0.1 second steps, then loads Select.
 */
using UnityEngine;
using System.Collections;

public class BtPlayGame : MonoBehaviour {
    public GameObject be;
    public string tenman;
	// Use this for initialization
	void Start () {
        be.GetComponent<Animator>().SetTrigger("VoTay");
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled == true)
        {
            gameObject.GetComponent<AudioSource>().Play();
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().enabled = false;
            iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0), "time", 0.1f, "easetype", iTween.EaseType.linear));
            StartCoroutine(Load());
        }
    }

    IEnumerator Load()
    {
        // Each wait matches its 0.1 second tween, so the scene loads only after the button is back
        // at full size.
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel("Select");
    }
}
