/*
 * Ends a stage in two timed steps. xenngag, reached through the static tatKemDanhRang that CanGat
 * calls, destroys maydanhkem and shows tuypthanhpham. Two seconds later scale hides popUpKem's
 * sprite and shrinks it to zero over 0.5 s. After another 0.5 s it destroys the popup and enables
 * ChonLamKemDanhRang on CapDon.
 */
using UnityEngine;
using System.Collections;

public class BtXPopKemDanhRang : MonoBehaviour {
    public static BtXPopKemDanhRang tatKemDanhRang;
    public GameObject popUpKem, CapDon, maydanhkem, tuypthanhpham;
    // Use this for initialization
    void Start() {
        tatKemDanhRang = this;
    }

    // Update is called once per frame
    void Update() {

    }
    IEnumerator tat()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new
Vector3(1, 1, 0), "time", 0.1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(scale());

    }
    IEnumerator scale()
    {
        popUpKem.GetComponent<SpriteRenderer>().enabled = false;
        iTween.ScaleTo(popUpKem.gameObject, iTween.Hash("scale", new
        Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        Invoke("chuyensangthudo", 0.5f);
    }
    void chuyensangthudo()
    {
        Destroy(popUpKem.gameObject);
        CapDon.GetComponent<ChonLamKemDanhRang>().enabled = true;
    }
    public void xenngag()
    {
        Destroy(maydanhkem.gameObject);
        tuypthanhpham.SetActive(true);
        // Invoke takes a method name, so the 2 s delay runs through suasua, which then starts the
        // scale coroutine.
        Invoke("suasua", 2f);
    }
    void suasua()
    {
        StartCoroutine(scale());
    }
}
