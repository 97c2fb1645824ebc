/*
 * Reads the stored idlv value into idhd, bounces intro to posIntro, and half a second later plays
 * backin's sound while halving mayanh's volume. The first click plays this object's sound. After
 * 0.2 seconds, tat shows cachdbam[idhd], enables the Setting and Home buttons, restores mayanh to
 * full volume and destroys backin.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class inTroSelect : MonoBehaviour {
    public Transform posIntro;
    public GameObject intro;
    public GameObject backin;
    public GameObject mayanh;
    public Button nutSetting;
    public Button nutHome;
    public int idhd;
    public GameObject[] cachdbam;
	// Use this for initialization
	void Start () {
        // PlayerPrefs returns 0 when idlv is unset; the value must stay below cachdbam's length
        // because tat indexes it directly.
        idhd = PlayerPrefs.GetInt("idlv");
        iTween.MoveTo(intro.gameObject, iTween.Hash("position", posIntro.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
        StartCoroutine(batam());
	}
    IEnumerator batam()
    {
        yield return new WaitForSeconds(0.5f);
        backin.GetComponent<AudioSource>().Play();
        mayanh.GetComponent<AudioSource>().volume = 0.5f;
    }
	// Update is called once per frame
	void Update () {

	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled == true)
        {
            GetComponent<Collider2D>().enabled = false;
            GetComponent<AudioSource>().Play();
            Invoke("tat",0.2f);
        }
    }
    void tat()
    {
        cachdbam[idhd].SetActive(true);
        nutSetting.GetComponent<Button>().enabled = true;
        nutHome.GetComponent<Button>().enabled = true;
        mayanh.GetComponent<AudioSource>().volume = 1;
        Destroy(backin.gameObject);
    }
}
