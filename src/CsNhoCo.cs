/*
 * Makes an object draggable so that it always springs back to where it stood at Start. A grab
 * lifts it to sorting order 20 so it draws above other sprites. A release tweens it home over 0.3
 * s, and batbox then restores the saved order and re-enables the collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsNhoCo : MonoBehaviour
{
    private Vector3 posStart;
    // Use this for initialization
    void Start()
    {
        posStart = transform.position;
        // The original order is saved so that batbox can restore it after the temporary value 20.
        oderr = GetComponent<SpriteRenderer>().sortingOrder;
    }

    // Update is called once per frame
    void Update()
    {

    }
    Vector2 offset;
    public bool keo;
    private int oderr;
    private void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(0);
            keo = true;
            GetComponent<SpriteRenderer>().sortingOrder = 20;
            // Example: object at (2, 1) and pointer at (1.5, 0.5) give an offset of (0.5, 0.5);
            // dragging the pointer to (3, 3) places the object at (3.5, 3.5).
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

    }
    private void OnMouseDrag()
    {
        if (keo)
        {

            Vector2 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(currentPosition.x, currentPosition.y) + offset;


        }

    }
    private void OnMouseUp()
    {

        if (keo)
        {
            ControllerSound.sound.Amthanh(2);
            keo = false;
            // The collider stays off during the trip home so the object cannot be grabbed
            // mid-tween.
            GetComponent<Collider2D>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(batbox());
        }
    }

    IEnumerator batbox()
    {
        yield return new WaitForSeconds(0.3f);
        GetComponent<SpriteRenderer>().sortingOrder = oderr;
        GetComponent<Collider2D>().enabled = true;
    }
}
