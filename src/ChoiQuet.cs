/*
 * A draggable tool that pops in at half scale with a Star2 effect, accepts input after 0.5 seconds
 * and shows the hint hd 0.5 seconds after that. A press enlarges it to full scale and shows
 * boxquet and hd2, and dragging makes it follow the pointer. Releasing hides them, shrinks the
 * tool back and returns it to where the press began, and it is re-enabled once that 0.3 s return
 * ends.
 */
using UnityEngine;
using System.Collections;

public class ChoiQuet : MonoBehaviour {
    public GameObject hd;
    public GameObject hd2;
    public GameObject boxquet;
    Vector3 posStart;
    Vector2 offset;
    public bool keo;
    GameObject effect;
    void Awake()
    {
        // Loaded in Awake so the prefab is ready before Start instantiates it.
        effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
    }
	// Use this for initialization
	void Start () {
        Instantiate(effect,transform.position, Quaternion.identity);
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        StartCoroutine(batdau());
	}
    IEnumerator batdau()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<Collider2D>().enabled=true;
        GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        if (hd != null)
        {
            hd.SetActive(true);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);
            iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(1, 1, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
            boxquet.SetActive(true);
            if (hd2 != null)
            {
                hd2.SetActive(true);
            }
            if (hd != null)
            {
                // The first press destroys hd, so the later null checks on hd skip re-showing it
                // from then on.
                Destroy(hd.gameObject);
            }
            posStart = transform.position;
            keo = true;
            // The offset keeps the grab point under the cursor: if the tool sits at (2,1) and the
            // press maps to (1.5,1), the offset is (0.5,0) and the tool stays 0.5 to the right of
            // the pointer.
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
            boxquet.SetActive(false);
            if (hd2 != null)
            {
                hd2.SetActive(false);
            }
            keo = false;
            // Input stays off during the 0.3 s return tween; BatBox turns it back on.
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(1);
            iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.5f, 0.5f,0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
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
