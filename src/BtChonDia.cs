/*
 * One second after start, loads the Star2 prefab, bounces menu to posTarGetMenu, and then enables
 * this object's collider, its animator and hd. A single click removes hd, sends menu back to
 * posStarMenu, and half a second later bounces thanhChonDia into place. selectDia and BtX are
 * public entry points. selectDia swaps the sprites on Diaban and its first child. BtX removes
 * thanhChonDia, plays a random reaction, and enables DaoKeoban on btRia one second later.
 */
using UnityEngine;
using System.Collections;

public class BtChonDia : MonoBehaviour {

    public GameObject menu;
    public GameObject hd;
    public GameObject thanhChonDia;
    public GameObject Diaban;
    public GameObject be;
    public GameObject btRia;

    public Transform posTarGetMenu;
    public Transform posStarMenu;
    public Transform posTatGetThanhDia;
    public Sprite[] imgDia;
    private GameObject effect;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(chay());
    }
    IEnumerator chay()
    {
        yield return new WaitForSeconds(1f);
        effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
        iTween.MoveTo(menu.gameObject, iTween.Hash("position", posTarGetMenu.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;
        if (hd != null) { hd.SetActive(true); }
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        // The collider is enabled only after chay finishes, and disabling it here makes the click
        // act once.
        if (GetComponent<Collider2D>().enabled == true)
        {
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().enabled = false;
            if (hd != null) { Destroy(hd.gameObject); }
            // Zeroes the rotation so the object rests still once its animator is stopped.
            transform.localEulerAngles = new Vector3(0, 0, 0);
            iTween.MoveTo(menu.gameObject, iTween.Hash("position", posStarMenu.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
            StartCoroutine(thanhchonra());
        }
    }
    IEnumerator thanhchonra()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(thanhChonDia.gameObject, iTween.Hash("position", posTatGetThanhDia.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
    }
    public void selectDia(int id)
    {
        // Both sprites take the same imgDia entry, so id must be a valid imgDia index; each swap
        // gets its own effect.
        Instantiate(effect, Diaban.transform.position, Quaternion.identity);
        Diaban.GetComponent<SpriteRenderer>().sprite = imgDia[id];
        Instantiate(effect, Diaban.transform.GetChild(0).transform.position, Quaternion.identity);
        Diaban.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = imgDia[id];
    }
    public void BtX()
    {
        Destroy(thanhChonDia.gameObject);
        Invoke("tiep", 1);
        // The integer range excludes 4, so rad is 0 to 3: 0 triggers VoTay, 1 triggers Cuoi, 3
        // calls TienCuoi, and 2 plays no reaction.
        int rad = Random.Range(0,4);
        if (rad == 0||rad==4)
        {
            be.GetComponent<Animator>().SetTrigger("VoTay");
        }
        else if (rad == 1)
        {
            be.GetComponent<Animator>().SetTrigger("Cuoi");
        }
        else if (rad == 3)
        {
            ControllerAniTien.tientien.TienCuoi();
        }
    }
    void tiep()
    {
        btRia.GetComponent<DaoKeoban>().enabled = true;
    }
}
