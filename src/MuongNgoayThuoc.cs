/*
 * Drives a stirring spoon. Start bounces it onto posStart and enables it 0.7 s later. A dragged
 * spoon that is released anywhere else tweens back to posStart. When it touches the object named
 * noithuoc while dragged, it is pulled to postarGet. xongngoay then swaps in muong2 for three
 * seconds and finally shows lothuoc and khoi, destroys muong2 and shows the spoon again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MuongNgoayThuoc : MonoBehaviour
{
    public Transform posStart;
    public Transform postarGet;
    public GameObject muong2;
    public GameObject khoi;
    public GameObject lothuoc;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(dcsudung());
    }
    IEnumerator dcsudung()
    {
        // The 0.5 s bounce ends before the 0.7 s wait, so the spoon only becomes draggable once it
        // has settled.
        iTween.MoveTo(gameObject, iTween.Hash("position", posStart.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.7f);
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;
    }
    Vector2 offset;
    public bool keokeo;
    // Update is called once per frame
    void Update()
    {

    }
    private void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(0);
            keokeo = true;
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

    }
    private void OnMouseDrag()
    {
        if (keokeo)
        {

            Vector2 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(currentPosition.x, currentPosition.y) + offset;


        }

    }
    private void OnMouseUp()
    {

        if (keokeo)
        {
            // This release sound differs from the index 2 that the other drag scripts play.
            ControllerSound.sound.Amthanh(3);
            keokeo = false;
            GetComponent<Collider2D>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(trabox());
        }
    }
    IEnumerator trabox()
    {
        yield return new WaitForSeconds(0.3f);
        GetComponent<Collider2D>().enabled = true;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Matching uses the exact name, and the pot's collider is switched off at once, so
        // stirring happens only once.
        if (other.gameObject.name == "noithuoc")
        {
            other.GetComponent<Collider2D>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
            // Clearing the flag during the drag means the later OnMouseUp skips its return and
            // trabox; the spoon's collider therefore stays off after stirring, leaving it no
            // longer draggable.
            keokeo = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", postarGet, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(xongngoay());
        }
    }
    IEnumerator xongngoay()
    {
        yield return new WaitForSeconds(0.3f);
        muong2.SetActive(true);
        GetComponent<SpriteRenderer>().enabled = false;
        // The hidden spoon jumps straight back to posStart while muong2 stands in for it, so it
        // reappears there once muong2 is destroyed.
        transform.position = new Vector2(posStart.position.x, posStart.position.y);
        yield return new WaitForSeconds(3f);
        lothuoc.SetActive(true);

        khoi.SetActive(true);
        // Destroying muong2 after three seconds ends the stirring display and lets the visible
        // spoon take its place.
        Destroy(muong2.gameObject);
        GetComponent<SpriteRenderer>().enabled = true;

    }
}
