using UnityEngine;
using System.Collections;

/// <summary>
/// Menu button that is idle until khoidong has been called by both the dirt sweep and the long
/// grass, whichever comes last, then slides in and waits for one tap that brings out choiquet.
/// </summary>
public class BtChoiQuetMangNhen : MonoBehaviour {
    public static BtChoiQuetMangNhen quetNhen;
    public GameObject menu;
    public GameObject choiquet;
    public Transform posStartMenu;
    public Transform posTarGetMenu;
    /// <summary>
    /// Counts calls to khoidong; only the second one opens the menu, and later calls do nothing.
    /// </summary>
    int CountCO;
    GameObject effect;
	// Use this for initialization
	void Start () {
	// Other scripts reach this instance through the static field, so only one should exist in a
	// scene.
	quetNhen=this;
     effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
    public void khoidong()
    {
        CountCO++;
        if(CountCO==2)
        {
            ControllerAniTien.tientien.TienCuoi();
            ControllerSound.sound.Amthanh(2);
            iTween.MoveTo(menu.gameObject, iTween.Hash("position", posStartMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(chayde());
        }
    }
    /// <summary>
    /// Waits 0.5 seconds, the length of the menu slide, so the button only becomes tappable once it
    /// is in place.
    /// </summary>
    IEnumerator chayde()
    {
        yield return new WaitForSeconds(0.5F);
        GetComponent<Animator>().enabled = true;
        GetComponent<Collider2D>().enabled = true;
    }
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        // The collider flag acts as a one-tap guard: it is cleared below and set again only by
        // chayde.
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);
            ControllerAniTien.tientien.Phep();
            Instantiate(effect, transform.position, Quaternion.identity);
            GetComponent<Animator>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
            // Resets the scale the Animator may have left mid-pulse, since the Animator is
            // switched off here.
            transform.localScale = new Vector3(1, 1, 1);
            iTween.MoveTo(menu.gameObject, iTween.Hash("position", posTarGetMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(tiep());    
        }
    }
    /// <summary>
    /// Waits 0.6 seconds, a little longer than the 0.5 second menu slide-out, before showing the
    /// tool.
    /// </summary>
    IEnumerator tiep()
    {
        yield return new WaitForSeconds(0.6F);
        choiquet.SetActive(true);
    }
}
