/*
 * Runs the scissors tool, which KeoCat.batdaugame arms at the end of the intro in CsRaVaoMenu: it
 * shows the hint hd and enables the collider half a second later. A grab starts the dayleo
 * animators, plays the cut animation, shows anhkeo, detaches and enlarges the scissors and tucks
 * the menu away. A drag follows the pointer. A release resets the animation and calls raMenu, and
 * bayve flies the scissors back to the icon and restores every part.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeoCat : MonoBehaviour
{
    public GameObject iconKeo;
    public GameObject hd;
    public GameObject anhkeo;
    public GameObject thanhmenu;
    public GameObject hd2;
    // Use this for initialization
    void Start()
    {

    }
    public void batdaugame()
    {
        hd.SetActive(true);
        StartCoroutine(batbox());

    }
    IEnumerator batbox()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<Collider2D>().enabled = true;

    }
    // Update is called once per frame
    void Update()
    {

    }
    public bool keo;
    Vector2 offset;

    /// <summary>
    /// Never assigned in this class, so SetParent(cha) passes null and the scissors move to the
    /// scene root while dragged.
    /// </summary>
    Transform cha;
    private void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(0);
            // These animators run only while the scissors are held; bayve switches them off again.
            for (int i = 0; i < dayleo.Length; i++)
            {
                dayleo[i].GetComponent<Animator>().enabled = true;
            }
            if (hd2 != null)
                hd2.SetActive(true);
            GetComponent<Animator>().SetTrigger("cat");
            keo = true;
            hd.SetActive(false);
            anhkeo.SetActive(true);
            gameObject.transform.SetParent(cha);
            // The offset keeps the grabbed point under the cursor; storing it in a Vector2 drops
            // z.
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
            CsRaVaoMenu.menu.vaoMenu();
            // Scale 1 is the in-hand size; bayve shrinks it back to 0.3660117 to sit on the icon.
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));

            iconKeo.SetActive(false);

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
            // Unlike the broom, the release sound is not played here but at the start of bayve,
            // 0.3 s later.
            GetComponent<Animator>().SetTrigger("macdinh");
            keo = false;
            // As with CsChoiMangNhen, the collider stays off until the return ends, so the scissors
            // cannot be grabbed mid-flight.
            GetComponent<Collider2D>().enabled = false;
            CsRaVaoMenu.menu.raMenu();
            StartCoroutine(bayve());

        }
    }
    IEnumerator bayve()
    {
        yield return new WaitForSeconds(0.3f);
        ControllerSound.sound.Amthanh(2);

        iTween.MoveTo(gameObject, iTween.Hash("position", iconKeo.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.3660117f, 0.3660117f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
        // This waits out the 0.3 s move and scale, so the icon and hints are restored only after
        // the scissors land.
        yield return new WaitForSeconds(0.3f);
        for (int i = 0; i < dayleo.Length; i++)
        {
            dayleo[i].GetComponent<Animator>().enabled = false;
        }
        anhkeo.SetActive(false);
        iconKeo.SetActive(true);
        hd.SetActive(true);
        if (hd2 != null)
            hd2.SetActive(false);
        GetComponent<Collider2D>().enabled = true;
        // Reparenting comes last here, after the move, and keeps the landed world position; the
        // broom instead reparents before its flight.
        gameObject.transform.SetParent(thanhmenu.transform);
    }
    public GameObject[] dayleo;
}
