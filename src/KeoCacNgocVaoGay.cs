/*
 * Drags an item that snaps back after each drag. At Start it shows the hint hd and enables input.
 * A press plays a sound, shows hd2 and destroys hd, and dragging follows the pointer with the grab
 * offset. On release it hides hd2 and tweens the item back to its press position, and BatBox
 * re-enables the collider after that 0.3 s return.
 */
using UnityEngine;
using System.Collections;

public class KeoCacNgocVaoGay : MonoBehaviour {
    public GameObject hd;
    public GameObject hd2;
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
            ControllerSound.sound.Amthanh(3);
             // hd2 is used without a null check, so it must be assigned; hd may be missing.
             hd2.SetActive(true);
            if (hd != null)
            {
                Destroy(hd.gameObject);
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
            hd2.SetActive(false);
            keo = false;
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(1);
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(BatBox());

        }
    }
    IEnumerator BatBox()
    {
        yield return new WaitForSeconds(0.3f);
        // hd was destroyed on the first press, so this check skips re-showing it afterward.
        if (hd != null)
        {
            hd.SetActive(true);
        }
        GetComponent<Collider2D>().enabled = true;
    }
}
