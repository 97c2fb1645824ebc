/*
 * A clickable object that runs two machine steps on two separate clicks. khoidong, reached through
 * the static congtac set in Start, waits 1 s, then shows hd and enables the collider and Animator.
 * The first click runs giatlen, which grows kemxanh to full size over 5 s while maylamkem
 * animates, then makes the object clickable again. The second click runs giatlenBomKem, which
 * shrinks kemxanh while kemphot moves to posKemPhot, then hands off to BtXPopKemDanhRang.
 */
using UnityEngine;
using System.Collections;

public class CanGat : MonoBehaviour {
    public static CanGat congtac;
    public GameObject hd, kemxanh,kemphot, maylamkem;
    /// <summary>
    /// quyen stays false until the first click and selects which of the two steps a click starts.
    /// </summary>
    bool quyen;
    public Transform posKemPhot;
    GameObject effect;
    Transform cha;
    // Use this for initialization
    void Start()
    {
        congtac = this;
        effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
    }
    public void khoidong()
    {
        StartCoroutine(batdau());
    }
    IEnumerator batdau()
    {
        yield return new WaitForSeconds(1f);
        hd.SetActive(true);
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;
    }

    // Update is called once per frame
    void Update () {
	
	}
    void OnMouseDown()
    {
        // Both branches disable the collider and Animator and hide hd, so no new step can start
        // until one is re-enabled.
        if (GetComponent<Collider2D>().enabled == true)
        {
            if (quyen == false)
            {
                ControllerSound.sound.Amthanh(0);
                GetComponent<Animator>().enabled = false;
                GetComponent<Collider2D>().enabled = false;
                quyen = true;
                hd.SetActive(false);
                iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new
                Vector3(0, 0, -50), "time", 0.2f, "easetype", iTween.EaseType.linear));
                StartCoroutine(giatlen());
                // While parented to maylamkem, this object follows the machine's transform during
                // its animation.
                gameObject.transform.SetParent(maylamkem.transform);
            }
            else if (quyen == true)
            {
                gameObject.transform.SetParent(maylamkem.transform);
                hd.SetActive(false);
                GetComponent<Animator>().enabled = false;
                GetComponent<Collider2D>().enabled = false;
                StartCoroutine(giatlenBomKem());
                iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new
                Vector3(0, 0, -50), "time", 0.2f, "easetype", iTween.EaseType.linear));
            }
        }
    }
    IEnumerator giatlen()
    {
        yield return new WaitForSeconds(0.2f);
        iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new
         Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.2f);
        GetComponent<AudioSource>().enabled = true;
        maylamkem.GetComponent<Animator>().enabled = true;
        // The 5 s scale matches the 5 s wait below, so the effect spawns when kemxanh reaches full
        // size.
        iTween.ScaleTo(kemxanh.gameObject, iTween.Hash("scale", new
        Vector3(1,1,0), "time", 5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(5f);
        GetComponent<AudioSource>().enabled = false;
        GetComponent<Animator>().enabled = true;
        Instantiate(effect, kemxanh.transform.position, Quaternion.identity);
        maylamkem.GetComponent<Animator>().enabled = false;
        // The machine's Animator is stopped mid-animation, so its rotation is set back to zero
        // here.
        maylamkem.transform.localEulerAngles = new Vector3(0, 0, 0);
        // With quyen now true, re-enabling the collider makes the next click take the
        // giatlenBomKem branch.
        GetComponent<Collider2D>().enabled = true;
        hd.SetActive(true);
        gameObject.transform.SetParent(cha);
    }
    IEnumerator giatlenBomKem()
    {
            yield return new WaitForSeconds(0.2f);
            iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new
             Vector3(0, 0, 0), "time", 0.2f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.2f);
            kemxanh.GetComponent<AudioSource>().enabled = true;
            iTween.ScaleTo(kemxanh.gameObject, iTween.Hash("scale", new
            Vector3(0, 0, 0), "time", 3f, "easetype", iTween.EaseType.linear));
        // kemxanh shrinks and kemphot moves over the same 3 s, which matches the wait that
        // follows.
        iTween.MoveTo(kemphot.gameObject, iTween.Hash("position", posKemPhot.position, "time", 3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        

        kemxanh.GetComponent<AudioSource>().enabled = false;
        Instantiate(effect, posKemPhot.transform.position, Quaternion.identity);
        yield return new WaitForSeconds(2f);
        // After the effect and a 2 s pause, control passes through the static instance, which must
        // already exist by this point.
        BtXPopKemDanhRang.tatKemDanhRang.xenngag();

    }
}
