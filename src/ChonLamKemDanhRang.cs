/*
 * Has the same click flow as ChonLamBanChai with a shorter intro. Tien gets the bay trigger and
 * moves to poss over 1 s, then hd is shown, ControllerAniTien.TienCuoi runs, and the collider and
 * Animator are enabled. One click destroys hd, disables both components and activates
 * popoUpLamBanChai.
 */
using UnityEngine;
using System.Collections;

public class ChonLamKemDanhRang : MonoBehaviour {
    public GameObject Tien,popoUpLamBanChai;
    public GameObject hd;
    public Transform poss;
    // Use this for initialization
    void Start () {
        // If this component starts disabled, Start waits until BtXPopBanChai or BtXPopKemDanhRang
        // enables it, so the intro plays at that point.
        StartCoroutine(sudung());
        Tien.GetComponent<Animator>().SetTrigger("bay");
    }
    IEnumerator sudung()
    {
        
      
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
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().enabled = false;
              popoUpLamBanChai.SetActive(true);
        }
    }
}
