/*
 * Grows vuongmien in on start, spawns a Star2 effect on it, and enables its KeoCacLylv10 component
 * 1.5 seconds later. When vuongmien then enters this object's trigger, it is locked in place,
 * moved onto this object and shrunk. After that, be fires its Cuoi trigger, vuongmien is
 * destroyed, this object's sprite appears, and xongmeroooi is shown five seconds later.
 */
using UnityEngine;
using System.Collections;

public class BoHoaTrenTayBe : MonoBehaviour {
    public GameObject vuongmien;
    public GameObject hd;
    public GameObject be;
    public GameObject xongmeroooi;
    private GameObject effect;
    // Use this for initialization
    void Start()
    {
        effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
        vuongmien.SetActive(true);
        iTween.ScaleTo(vuongmien.gameObject, iTween.Hash("scale", new Vector3(0.6f, 0.6f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        StartCoroutine(batcode());
    }
    IEnumerator batcode()
    {
        // Waits out the 0.5 second grow tween before spawning the effect, then waits another
        // second before KeoCacLylv10 is enabled.
        yield return new WaitForSeconds(0.5f);
        Instantiate(effect, vuongmien.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(1f);
        vuongmien.GetComponent<KeoCacLylv10>().enabled = true;
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Both colliders are disabled below, so this branch runs only once; any other object
        // entering the trigger is ignored.
        if (other.gameObject == vuongmien)
        {
            ControllerSound.sound.Amthanh(1);
            vuongmien.GetComponent<Collider2D>().enabled = false;
            vuongmien.GetComponent<Animator>().enabled = false;
            vuongmien.GetComponent<KeoCacLylv10>().keo = false;
            GetComponent<Collider2D>().enabled = false;
            iTween.MoveTo(vuongmien.gameObject, iTween.Hash("position", gameObject.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(vuongmien.gameObject, iTween.Hash("scale", new Vector3(0.13f, 0.13f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(buoctiep());
        }
    }
    IEnumerator buoctiep()
    {
        // Matches the 0.5 second move and scale tweens, so vuongmien is destroyed only after it
        // reaches this object.
        yield return new WaitForSeconds(0.5f);
        be.GetComponent<Animator>().SetTrigger("Cuoi");
        ControllerSound.sound.battiengbecuoi();
        Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(vuongmien.gameObject);
        GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(5f);
        xongmeroooi.SetActive(true);
    }
}
