/*
 * Makes this object draggable. Pressing it shows boxCat and hd, fires the cat trigger and records
 * the start position and the mouse offset. Dragging moves it with the cursor. Releasing hides both
 * objects, fires macdinh and slides it back over 0.3 s, with clicks blocked until it arrives.
 * BoxcatLong clears the public keo flag to stop a drag.
 */
using UnityEngine;
using System.Collections;

public class CsKeoCat : MonoBehaviour {
    public GameObject hd, boxCat;
    Vector3 posStart;
    Vector2 offset;
    public bool keo;

    // Use this for initialization
    void Start () {
        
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
            ControllerSound.sound.Amthanh(1);
            boxCat.SetActive(true);
            GetComponent<Animator>().SetTrigger("cat");
            // hd is optional, so it is checked for null before it is shown or hidden.
            if(hd!=null)
                    hd.SetActive(true);
            keo = true;
            posStart = transform.position;
            // offset keeps the grab point fixed: with the object at (2, 1) and the mouse at (1.5,
            // 1), offset is (0.5, 0), so the object stays 0.5 to the right of the cursor.
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
            
        }
    }
   void OnMouseDrag()
    {
        if (keo == true)
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePosition.x, mousePosition.y) + offset;
        }
        
    }
   void OnMouseUp()
    {
        if (keo == true)
        {
            if (hd != null)
                hd.SetActive(false);
            boxCat.SetActive(false);
            GetComponent<Animator>().SetTrigger("macdinh");
            keo = false;
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(3);
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(batbox());
        }
            
    }
    IEnumerator batbox()
    {
        yield return new WaitForSeconds(0.3f);
        GetComponent<Collider2D>().enabled = true;
    }
}
