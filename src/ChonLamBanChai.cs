/*
 * Plays Tien's noi trigger and audio. After 5 s it fires cuoi and moves Tien to poss over 1 s. It
 * then shows hd, calls ControllerAniTien.TienCuoi and makes this object clickable. A click plays
 * sound 0, destroys hd, disables this object's collider and Animator, and activates
 * popoUpLamBanChai.
 */
using UnityEngine;
using System.Collections;

public class ChonLamBanChai : MonoBehaviour {
    public GameObject Tien,popoUpLamBanChai;
    public GameObject hd;
    public Transform poss;
    // Use this for initialization
    void Start () {
        StartCoroutine(sudung());
        Tien.GetComponent<Animator>().SetTrigger("noi");
        Tien.GetComponent<AudioSource>().enabled = true;
    }
    IEnumerator sudung()
    {
        yield return new WaitForSeconds(5f);
        Tien.GetComponent<Animator>().SetTrigger("cuoi");
        iTween.MoveTo(Tien.gameObject, iTween.Hash("position", poss.position, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        hd.SetActive(true);
        ControllerAniTien.tientien.TienCuoi();
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;

    }
    // Update is called once per frame
    void Update() {

    }
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled == true)
        {
            ControllerSound.sound.Amthanh(0);
            Destroy(hd.gameObject);
            // With the collider off, the click can happen only once.
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().enabled = false;
             popoUpLamBanChai.SetActive(true);
        }
    }
}
