/*
 * Drags an object and sends it back to the point where each drag began. OnMouseDown records that
 * point in posStart, a release tweens home over 0.3 s, and traBox re-enables the collider
 * afterwards. kodung is public so that other code can cancel a drag in progress and force the same
 * return.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeoThuocVaoNoi : MonoBehaviour
{
    private Vector3 posStart;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    Vector2 offset;
    public bool keoo;
    private void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(0);
            keoo = true;
            // Recorded on every grab, so the return target is the last pickup point, not the
            // object's position at scene start.
            posStart = transform.position;
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

    }
    private void OnMouseDrag()
    {
        if (keoo)
        {

            Vector2 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(currentPosition.x, currentPosition.y) + offset;


        }

    }
    private void OnMouseUp()
    {

        if (keoo)
        {
            ControllerSound.sound.Amthanh(2);
            keoo = false;
            // The collider stays off during the return so a new grab cannot begin mid-tween.
            GetComponent<Collider2D>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(traBox());
        }
    }

    IEnumerator traBox()
    {
        yield return new WaitForSeconds(0.3f);
        GetComponent<Collider2D>().enabled = true;
    }
    /// <summary>
    /// Clearing keoo stops OnMouseDrag at once, and OnMouseUp then finds keoo false and skips its
    /// own return; before any grab, posStart still holds Vector3.zero.
    /// </summary>
    public void kodung()
    {
        keoo = false;
        GetComponent<Collider2D>().enabled = false;
        iTween.MoveTo(gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
        StartCoroutine(traBox());
    }
}
