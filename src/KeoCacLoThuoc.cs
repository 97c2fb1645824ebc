/*
 * A draggable item that starts enabled with its hint hd showing. A press hides the hint, and
 * dragging keeps the grab offset under the pointer. On release the item tweens back to its press
 * position over 0.3 seconds, so it never stays where it is dropped. When the return ends, BatBox
 * shows the hint again and re-enables the collider.
 */
using UnityEngine;
using System.Collections;

public class KeoCacLoThuoc : MonoBehaviour {
    public GameObject hd;
    Vector3 posStart;
    Vector2 offset;
    public bool keo;
	// Use this for initialization
	void Start () {
	  if (hd != null)
            {
                hd.SetActive(true);
            }
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            if (hd != null)
            {
                hd.SetActive(false);
            }
            posStart = transform.position;
            keo = true;
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
    }
    void OnMouseDrag()
    {
        if (keo)
        {
            Vector2 viTriChuot = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(viTriChuot.x, viTriChuot.y) + offset;
        }
    }
    void OnMouseUp()
    {
        if (keo)
        {   
            keo = false;
            // The collider is off during the return tween so the item cannot be grabbed
            // mid-flight.
            GetComponent<Collider2D>().enabled = false;
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(BatBox());

        }
    }
    IEnumerator BatBox()
    {
        yield return new WaitForSeconds(0.3f);
        if (hd != null)
        {
            hd.SetActive(true);
        }
        GetComponent<Collider2D>().enabled = true;
    }
}
