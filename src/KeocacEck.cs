/*
 * Gives a drag-and-return behaviour. On press it records its position and grab offset, shows hd2
 * and hides hd. While dragging it follows the pointer. On release it hides hd2, disables its
 * collider, tweens back over 0.3 s, and BatBox restores hd and the collider. It has no trigger
 * handling of its own, so any other outcome of a drop must come from other components.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeocacEck : MonoBehaviour
{
    public GameObject hd, hd2;
    private Vector3 posStart;
    private Vector2 offset;
    public bool keo;
	// Use this for initialization
	void Start () {
       
        if(hd != null)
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
        // The collider is off during the return tween, so presses in that window start no drag.
        if (GetComponent<Collider2D>().enabled)
        {
           

            ControllerSound.sound.Amthanh(3);
            if(hd2!= null)
            {
                hd2.SetActive(true);
            }
            if (hd != null)
            {
                hd.SetActive(false);
            }
            posStart = transform.position;
                keo = true;
                // The offset keeps the grabbed point fixed relative to the object instead of
                // snapping its centre to the pointer.
                offset = transform.position -
                    Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
    }



    void OnMouseDrag()
    {
        if (keo)
            {
                 
                Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                transform.position = new Vector2(mousePos.x, mousePos.y) + offset;
            }
        
    }

    void OnMouseUp()
    {
        if (keo)
        {
            if (hd2 != null)
            {
                hd2.SetActive(false);
            }
           
          
            keo = false;
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(1);
            // The tween length matches BatBox's 0.3 s wait, so hd and the collider come back once
            // the object has arrived.
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f,"easetype",iTween.EaseType.linear));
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
