/*
 * Closes the PopUpBanChai popup. It hides the popup's sprite, shrinks it to zero over 0.5 s, then
 * destroys it and enables ChonLamKemDanhRang on mayLamkem. The static tatbanchai is set in Start,
 * and BoxcatLong uses it to start this through xenngag.
 */
using UnityEngine;
using System.Collections;

public class BtXPopBanChai : MonoBehaviour {
    public static BtXPopBanChai tatbanchai;
    public GameObject PopUpBanChai, mayLamkem;
    void Start()
    {
        tatbanchai = this;
    }

    // Update is called once per frame
    void Update() {

    }
    IEnumerator tat()
    {
        yield return new WaitForSeconds(0.1f);
        // tat first sets this object's scale to (1, 1, 0) over 0.1 s, then runs the same close
        // sequence.
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new
Vector3(1, 1, 0), "time", 0.1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(scale());

    }
    IEnumerator scale()
    {
        PopUpBanChai.GetComponent<SpriteRenderer>().enabled = false;
        iTween.ScaleTo(PopUpBanChai.gameObject, iTween.Hash("scale", new
        Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        // The Invoke delay is counted after the 0.5 s wait, so the popup is destroyed about 1 s
        // after scale begins.
        Invoke("chuyensanglamkem", 0.5f);
    }
    void chuyensanglamkem()
    {
        Destroy(PopUpBanChai.gameObject);
        mayLamkem.GetComponent<ChonLamKemDanhRang>().enabled = true;
    }
    public void xenngag()
    {
        StartCoroutine(scale());
    }
}
