/*
 * Handles a basket that collects four flowers. Start loads the effectxong prefab, levels tienrangg
 * and flies it to posStartTien over 2 s. After those same 2 s, batbox calls TienCuoi and makes the
 * basket and every flower in hoa touchable. When a flower named hoa1 to hoa4 enters the basket
 * trigger, it is taken from the player and thrown in. The matching dathoa coroutine then shrinks
 * it toward poo2, plays the effect and shows its counterpart in hoatrongGio. Dem counts placed
 * flowers; once it reaches 4, the chuuenbuoc step is shown and its chuyenbuocnauThuoc component
 * enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GioHoaCs : MonoBehaviour
{
    public GameObject[] hoatrongGio;
    public GameObject[] hoa;
    public GameObject tienrangg;
    public GameObject hd;
    public GameObject poo1;
    public GameObject poo2;
    public GameObject chuuenbuoc;
    public Transform posStartTien;
    private GameObject effect;
    // Use this for initialization
    void Start()
    {
        // Loaded once here and reused by every dathoa coroutine; any of them will fail if the
        // resource is absent.
        effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
        tienrangg.transform.eulerAngles = new Vector3(0, 0, 0);

        iTween.MoveTo(tienrangg.gameObject, iTween.Hash("position", posStartTien.position, "time", 2f, "easetype", iTween.EaseType.linear));
        StartCoroutine(batbox());
    }
    IEnumerator batbox()
    {
        // This wait matches the 2 s flight, so the flowers become usable only after tienrangg
        // arrives.
        yield return new WaitForSeconds(2f);
        ControllerAniTien.tientien.TienCuoi();
        GetComponent<Collider2D>().enabled = true;
        for (int i = 0; i < hoa.Length; i++)
        {
            hoa[i].GetComponent<Animator>().enabled = true;
            hoa[i].GetComponent<Collider2D>().enabled = true;
            // The flower draws at 36 and its first child at 35, one step below, so the child stays
            // just behind its parent.
            hoa[i].GetComponent<SpriteRenderer>().sortingOrder = 36;
            hoa[i].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 35;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {

        // Matching uses the object's name, so only objects with these exact names count, and the
        // four branches differ only in which coroutine they start.
        if (other.gameObject.name == "hoa1")
        {

            hd.SetActive(false);
            // Turning the flower's collider off stops a second trigger entry, so a single flower
            // object raises Dem at most once.
            other.GetComponent<Collider2D>().enabled = false;
            // Clearing the flag makes OnMouseDrag in keohoanho stop moving the flower, so the
            // tweens below are not fought by the pointer.
            other.GetComponent<keohoanho>().keo = false;
            // All four flowers fly to poo1; the spin to 720 degrees lasts 0.2 s, inside the 0.3 s
            // move.
            iTween.MoveTo(other.gameObject, iTween.Hash("position", poo1.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.2f, "easetype", iTween.EaseType.linear));
            StartCoroutine(dathoa1(other.gameObject));

        }
        if (other.gameObject.name == "hoa2")
        {

            hd.SetActive(false);
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<keohoanho>().keo = false;
            iTween.MoveTo(other.gameObject, iTween.Hash("position", poo1.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.2f, "easetype", iTween.EaseType.linear));
            StartCoroutine(dathoa2(other.gameObject));

        }
        if (other.gameObject.name == "hoa3")
        {

            hd.SetActive(false);
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<keohoanho>().keo = false;
            iTween.MoveTo(other.gameObject, iTween.Hash("position", poo1.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.2f, "easetype", iTween.EaseType.linear));
            StartCoroutine(dathoa3(other.gameObject));

        }
        if (other.gameObject.name == "hoa4")
        {

            hd.SetActive(false);
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<keohoanho>().keo = false;
            iTween.MoveTo(other.gameObject, iTween.Hash("position", poo1.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.2f, "easetype", iTween.EaseType.linear));
            StartCoroutine(dathoa4(other.gameObject));

        }

    }
    /// <summary>
    /// Starts at 0, and each dathoa coroutine adds 1; for example, after hoa1, hoa3, hoa2 and hoa4
    /// have landed it reads 4.
    /// </summary>
    int Dem;
    IEnumerator dathoa1(GameObject hoa1a)
    {

        // This wait lets the 0.3 s flight to poo1 finish before the flower is shrunk away.
        yield return new WaitForSeconds(0.3f);
        ControllerSound.sound.Amthanh(2);
        iTween.ScaleTo(hoa1a.gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(hoa1a.gameObject, iTween.Hash("position", poo2.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.3f);
        // The effect spawns at the basket's own position, not at the flower's.
        Instantiate(effect, transform.position, Quaternion.identity);
        // Index 0 is tied to hoa1, and likewise 1 to hoa2, 2 to hoa3 and 3 to hoa4.
        hoatrongGio[0].SetActive(true);
        Dem++;
        yield return new WaitForSeconds(1f);
        // The count is tested one second after the increment, so the next step appears a second
        // after the fourth flower lands; if another coroutine's test also sees 4, it just sets the
        // same active state again.
        if (Dem == 4)
        {
            chuuenbuoc.SetActive(true);
            chuuenbuoc.GetComponent<chuyenbuocnauThuoc>().enabled = true;
        }
    }
    IEnumerator dathoa2(GameObject hoa2a)
    {

        yield return new WaitForSeconds(0.3f);
        ControllerSound.sound.Amthanh(2);
        iTween.ScaleTo(hoa2a.gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(hoa2a.gameObject, iTween.Hash("position", poo2.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.3f);
        Instantiate(effect, transform.position, Quaternion.identity);
        hoatrongGio[1].SetActive(true);
        Dem++;
        yield return new WaitForSeconds(1f);
        // Same test as in dathoa1; whichever flower is last, its coroutine finds Dem at 4.
        if (Dem == 4)
        {
            chuuenbuoc.SetActive(true);
            chuuenbuoc.GetComponent<chuyenbuocnauThuoc>().enabled = true;
        }
    }
    IEnumerator dathoa3(GameObject hoa3a)
    {

        yield return new WaitForSeconds(0.3f);
        ControllerSound.sound.Amthanh(2);
        iTween.ScaleTo(hoa3a.gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(hoa3a.gameObject, iTween.Hash("position", poo2.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.3f);
        Instantiate(effect, transform.position, Quaternion.identity);
        hoatrongGio[2].SetActive(true);
        Dem++;
        yield return new WaitForSeconds(1f);
        if (Dem == 4)
        {
            chuuenbuoc.SetActive(true);
            chuuenbuoc.GetComponent<chuyenbuocnauThuoc>().enabled = true;
        }
    }
    IEnumerator dathoa4(GameObject hoa4a)
    {

        yield return new WaitForSeconds(0.3f);
        ControllerSound.sound.Amthanh(2);
        iTween.ScaleTo(hoa4a.gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(hoa4a.gameObject, iTween.Hash("position", poo2.transform.position, "time", 0.3f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.3f);
        Instantiate(effect, transform.position, Quaternion.identity);
        // The fourth basket slot is shown even when this flower is not the last one placed.
        hoatrongGio[3].SetActive(true);
        Dem++;
        yield return new WaitForSeconds(1f);
        if (Dem == 4)
        {
            chuuenbuoc.SetActive(true);
            chuuenbuoc.GetComponent<chuyenbuocnauThuoc>().enabled = true;
        }
    }
}
