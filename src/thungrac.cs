/*
 * Accepts five objects tagged co. Each entry locks the object and this collider, then xoaco moves
 * the object to poss1, then to poss2 while shrinking it. It then spawns effectxong, destroys the
 * object and re-enables the collider after 0.5 s. After the fifth, neudu closes this object, moves
 * it to posStartThungRac and thanhmenu to posTarGetmenu, enables BinhTuoiCay on BinhnUoc and
 * destroys this object.
 */
using UnityEngine;
using System.Collections;

public class thungrac : MonoBehaviour {
    public Transform posStartThungRac, poss1, poss2, posTarGetmenu;
    public GameObject thanhmenu, BinhnUoc;
    GameObject effect;
    int dem;
    void Start() {
        effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
    }

    // Update is called once per frame
    void Update() {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "co")
        {
            dem++;
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<Animator>().enabled = false;
            other.GetComponent<CsNhoCo>().keo = false;
            // Turning off this collider lets only one object in at a time; xoaco turns it back on
            // at its end.
            gameObject.GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(3);
            iTween.MoveTo(other.gameObject, iTween.Hash("position", poss1.position, "time", 0.2f, "easetype", iTween.EaseType.linear));
           
            StartCoroutine(xoaco(other.gameObject));

        }
    
    }
    IEnumerator xoaco(GameObject co)
    {
        yield return new WaitForSeconds(0.2f);
        ControllerSound.sound.Amthanh(2);
        iTween.MoveTo(co.gameObject, iTween.Hash("position", poss2.position, "time", 0.2f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(co.gameObject, iTween.Hash("scale", new

            Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.2f);
        
        Instantiate(effect, poss2.position, Quaternion.identity);
        Destroy(co.gameObject);
        yield return new WaitForSeconds(0.5f);
        GetComponent<Collider2D>().enabled = true;
        // dem is raised on entry but checked only after the object is removed, so neudu starts
        // after the fifth removal.
        if (dem == 5)
        {
            StartCoroutine(neudu());
        }
    }
    IEnumerator neudu()
    {
       
      
    
        yield return new WaitForSeconds(1f);
        GetComponent<Animator>().SetTrigger("dong");
        yield return new WaitForSeconds(1f);
        ControllerSound.sound.Amthanh(3);
        iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStartThungRac.position, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
        iTween.MoveTo(thanhmenu.gameObject, iTween.Hash("position", posTarGetmenu.position, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
         yield return new WaitForSeconds(1f);
        BinhnUoc.GetComponent<BinhTuoiCay>().enabled = true;
        Destroy(gameObject);
    }
}
