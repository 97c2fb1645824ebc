/*
 * A staff that stays idle until khoidong has been called five times. The fifth call lights
 * quangsang and animates gaypopUp; three seconds later the popup flies into the staff, spinning
 * and shrinking over one second. The staff then grows to 0.45 scale and becomes draggable with the
 * hint hd. While held it tilts to 71 degrees, enlarges to 0.7 and shows phep and hd2. On release
 * it returns upright to 0.45 scale and its press position, and BatBox re-enables it after 0.3
 * seconds. gaylv8 exposes the instance after Start.
 */
using UnityEngine;
using System.Collections;

public class KeoGayPhepLv8 : MonoBehaviour {
    public static KeoGayPhepLv8 gaylv8;
    public GameObject hd;
    public GameObject hd2;
    public GameObject gaypopUp;
    public GameObject quangsang;
    public GameObject popUpGay;
    public GameObject phep;
    Vector3 posStart;
    Vector2 offset;
    public bool keo;
    Transform cha;
    int Dem;
    GameObject effect;
	// Use this for initialization
	void Start () {
	  effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
      gaylv8=this;
	}
    public void khoidong()
    {
        Dem++;
        // Only the fifth call fires; the sixth and later calls go past 5 and are ignored.
        if(Dem==5)
        {
            quangsang.SetActive(true);
            gaypopUp.GetComponent<Animator>().enabled=true;
            gaypopUp.transform.SetParent(cha);
            StartCoroutine(tiep());
        }
    }
    IEnumerator tiep()
    {
        // After 3 s the glow and popup frame are destroyed, and the popup is tweened to this
        // object's position as read at this moment.
        yield return new WaitForSeconds(3f);
        gaypopUp.GetComponent<Animator>().enabled = false;
        Destroy(quangsang.gameObject);
        Destroy(popUpGay.gameObject);
        ControllerSound.sound.Amthanh(0);
        iTween.MoveTo(gaypopUp.gameObject, iTween.Hash("position", gameObject.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(gaypopUp.gameObject, iTween.Hash("rotation", new Vector3(0f,0f, 720f), "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(gaypopUp.gameObject, iTween.Hash("scale", new Vector3(0f,0f,0f), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // The popup is destroyed only after its 1 s tween has finished.
        Destroy(gaypopUp.gameObject);
        Instantiate(effect, transform.position, Quaternion.identity);
        ControllerSound.sound.Amthanh(1);
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.45f, 0.45f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        // Input comes on only after the 0.3 s grow, together with the hint.
        GetComponent<Collider2D>().enabled=true;
        GetComponent<Animator>().enabled = true;
        hd.SetActive(true);
    }
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);
            phep.SetActive(true);
            // The animator is paused while the staff is held; BatBox restarts it after the return.
            GetComponent<Animator>().enabled = false;
            if (hd2 != null)
            {
                hd2.SetActive(true);
            }
            if (hd != null)
            {
                hd.SetActive(false);
            }
            posStart = transform.position;
            keo = true;
            offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // 71 degrees and 0.7 scale are the held pose. Release tweens back to 0 degrees and
            // 0.45, the same resting scale set after the popup finishes.
            iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 71f), "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear));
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
            phep.SetActive(false);
            if (hd2 != null)
            {
                hd2.SetActive(false);
            }
            keo = false;
            // Input stays off for the 0.3 s return, so the rotate, scale and move tweens all end
            // before BatBox reopens it.
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(1);
            iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.45f, 0.45f, 0f), "time", 0.3f, "easetype", iTween.EaseType.linear));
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
        GetComponent<Animator>().enabled = true;
    }
}
