/*
 * On start, slides menu to posStartMenu and plays an intro: the buttons Bt[0] to Bt[3] move in two
 * pairs to the matching vitri slots, then tien flies to posStartTien and plays its noi trigger,
 * and only after that are this button's animator and collider switched on. One tap plays the spell
 * effect, freezes the button, slides menu to posTarGetMenu and activates choiquet 0.6 seconds
 * later. Bt and vitri are indexed together and need at least four entries each.
 */
using UnityEngine;
using System.Collections;

public class BtChoiQuetRac : MonoBehaviour {
    public GameObject menu;
    public GameObject choiquet;
    public GameObject tien;
    public Transform posStartMenu;
    public Transform posTarGetMenu;
    public Transform posStartTien;
    public GameObject[] Bt;
    public Transform[] vitri;
    GameObject effect;
	// Use this for initialization
	void Start () {
	 effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
     iTween.MoveTo(menu.gameObject, iTween.Hash("position", posStartMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
     StartCoroutine(chayde());
	}
    /// <summary>
    /// The waits add up: the first sound plays at 0.1 s, the first pair moves at 0.5 s and the
    /// second pair at 0.7 s, tien starts flying at 0.9 s and lands at 1.9 s, the button becomes
    /// tappable at 4.9 s, and TienDung runs at 7.9 s.
    /// </summary>
    IEnumerator chayde()
    {
        yield return new WaitForSeconds(0.1F);
        ControllerSound.sound.Amthanh(2);
        yield return new WaitForSeconds(0.4F);
        ControllerSound.sound.Amthanh(1);
        iTween.MoveTo(Bt[0].gameObject, iTween.Hash("position", vitri[0].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Bt[2].gameObject, iTween.Hash("position", vitri[2].position, "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.2F);
        ControllerSound.sound.Amthanh(1);
        iTween.MoveTo(Bt[1].gameObject, iTween.Hash("position", vitri[1].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(Bt[3].gameObject, iTween.Hash("position", vitri[3].position, "time", 0.2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.2F);
        ControllerAniTien.tientien.TienBay();
        iTween.MoveTo(tien.gameObject, iTween.Hash("position", posStartTien.position,"time",1f,"easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1F);
        tien.GetComponent<Animator>().SetTrigger("noi");
        tien.GetComponent<AudioSource>().Play(); 
        yield return new WaitForSeconds(3F);
        GetComponent<Animator>().enabled = true;
        GetComponent<Collider2D>().enabled = true;
        yield return new WaitForSeconds(3F);
        ControllerAniTien.tientien.TienDung();
    }
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        // The collider is switched off below, so only the first tap runs this block.
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);
            ControllerAniTien.tientien.Phep();
            Instantiate(effect, transform.position, Quaternion.identity);
            GetComponent<Animator>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
            // Restores unit scale, since disabling the animator leaves whatever scale it had last
            // set.
            transform.localScale = new Vector3(1, 1, 1);
            iTween.MoveTo(menu.gameObject, iTween.Hash("position", posTarGetMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(tiep());    
        }
    }
    IEnumerator tiep()
    {
        // 0.6 s is just longer than the 0.5 s menu slide, so choiquet appears after the menu has
        // moved away.
        yield return new WaitForSeconds(0.6F);
        choiquet.SetActive(true);
    }
}
