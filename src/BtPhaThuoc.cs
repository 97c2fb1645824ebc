/*
 * Follows the same button flow as the counted variants, but khoidong has no threshold. Every call
 * plays the smile and sound, slides menu to posStartMenu and re-enables the button after 0.5
 * seconds. A tap then moves menu to posTarGetMenu and activates choiquet 0.6 seconds later.
 * phathuoc holds the instance once Start has run.
 */
using UnityEngine;
using System.Collections;

public class BtPhaThuoc : MonoBehaviour {
    public static BtPhaThuoc phathuoc;
    public GameObject menu;
    public GameObject choiquet;
    public Transform posStartMenu;
    public Transform posTarGetMenu;
    int CountCO;
    GameObject effect;
	// Use this for initialization
	void Start () {
	phathuoc=this;
     effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
    /// <summary>
    /// Since calls are not counted, each call restarts the slide and schedules another enable, even
    /// after a tap has already disabled the button.
    /// </summary>
    public void khoidong()
    {
        
            ControllerAniTien.tientien.TienCuoi();
        ControllerSound.sound.Amthanh(2);
         iTween.MoveTo(menu.gameObject, iTween.Hash("position", posStartMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
         StartCoroutine(chayde());
        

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
