/*
 * Runs a drag-to-use broom tool. batdau is called from elsewhere: it shows the hint hd, and one
 * second later batbox turns on the collider and the icon's animation. A grab detaches the tool,
 * grows it to full size, starts every magnhen animation and tucks the menu away through
 * CsRaVaoMenu.menu.vaoMenu. Releasing calls raMenu, and trave then flies the tool back onto its
 * icon and shrinks it. The collider being on is what allows a new grab, and keo marks a drag in
 * progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsChoiMangNhen : MonoBehaviour
{
    public GameObject iconChoi;
    public GameObject boxquet;
    public GameObject hd;
    public GameObject hd2;
    public GameObject thanhmenu;
    // Use this for initialization
    void Start()
    {
    }
    public void batdau()
    {
        hd.SetActive(true);
        StartCoroutine(batbox());

    }
    IEnumerator batbox()
    {
        yield return new WaitForSeconds(1f);
        GetComponent<Collider2D>().enabled = true;
        iconChoi.GetComponent<Animator>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// cha is never assigned in this class, so SetParent(cha) receives null and moves the tool to
    /// the scene root, where it can follow the pointer independently of the menu bar.
    /// </summary>
    Transform cha;
    Vector2 offset;
    public bool keo;
    private void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(0);
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));

            keo = true;
            iconChoi.SetActive(false);
            gameObject.transform.SetParent(cha);
            CsRaVaoMenu.menu.vaoMenu();
            // These animators are only ever switched on here, so they keep running after the tool
            // is put back.
            for (global::System.Int32 i = 0; i < magnhen.Length; i++)
            {
                magnhen[i].GetComponent<Animator>().enabled = true;
            }
            if (hd2 != null)
                hd2.SetActive(true);
            hd.SetActive(false);
            GetComponent<SpriteRenderer>().enabled = true;
            GetComponent<Animator>().enabled = true;

            boxquet.SetActive(true);
            // The Vector3 difference is stored in a Vector2, which drops z; keeping this offset
            // makes the grabbed point stay under the cursor instead of snapping the tool's centre
            // to it.
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

    }
    private void OnMouseDrag()
    {
        if (keo)
        {

            Vector2 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Assigning a Vector2 to position sets z to 0.
            transform.position = new Vector2(currentPosition.x, currentPosition.y) + offset;


        }

    }
    private void OnMouseUp()
    {

        if (keo)
        {
            ControllerSound.sound.Amthanh(2);
            // The collider stays off for the whole return, so the tool cannot be grabbed while it
            // is flying back.
            GetComponent<Collider2D>().enabled = false;
            boxquet.SetActive(false);
            keo = false;
            CsRaVaoMenu.menu.raMenu();
            StartCoroutine(trave());


        }
    }
    IEnumerator trave()
    {
        yield return new WaitForSeconds(0.3f);
        // Reparenting happens before the tween; SetParent keeps the world position by default, so
        // the flight starts from the drop point.
        gameObject.transform.SetParent(thanhmenu.transform);
        iTween.MoveTo(gameObject, iTween.Hash("position", iconChoi.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.3330345f, 0.3330345f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
        // This wait equals the tween time, so the icon swaps in only after the tool has arrived.
        yield return new WaitForSeconds(0.3f);
        iconChoi.SetActive(true);
        GetComponent<SpriteRenderer>().enabled = false;
        GetComponent<Collider2D>().enabled = true;

        hd.SetActive(true);
        if (hd2 != null)
            hd2.SetActive(false);
    }
    public GameObject[] magnhen;
}
