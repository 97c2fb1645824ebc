/*
 * A button that stays idle until khoidong has been called twice. It then slides menu to
 * posStartMenu and becomes tappable after 0.5 seconds. One tap plays the spell effect, slides menu
 * to posTarGetMenu and activates choiquet 0.6 seconds later. The static gay field holds the
 * instance once Start has run, so callers can reach it only after that.
 */
using UnityEngine;
using System.Collections;

public class BtGayPhep : MonoBehaviour {
    public static BtGayPhep gay;
    public GameObject menu;
    public GameObject choiquet;
    public Transform posStartMenu;
    public Transform posTarGetMenu;
    int CountCO;
    GameObject effect;
	// Use this for initialization
	void Start () {
	gay=this;
     effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
    public void khoidong()
    {
        CountCO++;
        // Only the second call starts the sequence; a third or later call leaves CountCO above 2
        // and does nothing.
        if(CountCO==2)
        {
            ControllerAniTien.tientien.TienCuoi();
        ControllerSound.sound.Amthanh(2);
         iTween.MoveTo(menu.gameObject, iTween.Hash("position", posStartMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
         StartCoroutine(chayde());
        }

    }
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
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);
            ControllerAniTien.tientien.Phep();
            Instantiate(effect, transform.position, Quaternion.identity);
            GetComponent<Animator>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
            transform.localScale = new Vector3(1, 1, 1);
            iTween.MoveTo(menu.gameObject, iTween.Hash("position", posTarGetMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(tiep());    
        }
    }
    IEnumerator tiep()
    {
        yield return new WaitForSeconds(0.6F);
        choiquet.SetActive(true);
    }
}
