/*
 * Accepts three dragged objects named "LoThuoc1", "LoThuoc2" and "LoThuoc3", each carrying a
 * KeoCacLoThuoc, and pours them one at a time. The trigger handler locks the incoming object and
 * this receiver, tweens the object tilted to posDothuoc, and starts dolo1, dolo2 or dolo3. Each
 * coroutine shows that object's liquid layer from nuoctrongnoi, empties its contents child and
 * ticks the matching dautick entry. It then destroys the object, increments Dem and turns the
 * receiver's collider back on. When Dem reaches 3, chuyen activates muong a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoiDunPhepLv8 : MonoBehaviour
{
    public GameObject hd,muong;
    public Transform posDothuoc;
    public GameObject[] nuoctrongnoi, dautick;
    private GameObject effect;
    /// <summary>
    /// Dem counts finished pours; it is only raised at the end of a coroutine, not on entry.
    /// </summary>
    private int Dem;
    // Use this for initialization
    void Start () {
        effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// The three branches differ only in the name matched and the coroutine started. Each needs the
    /// incoming object to have a Collider2D, an Animator, a KeoCacLoThuoc and at least three
    /// children.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name =="LoThuoc1")
        {
            Destroy(hd.gameObject);
            // Turning off the object's collider and clearing keo stops the player from dragging it
            // away mid-pour.
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<Animator>().enabled = false;
            other.GetComponent<KeoCacLoThuoc>().keo = false;
            // The receiver's collider stays off for the whole pour, so a second object dropped
            // meanwhile is ignored.
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(0);
            iTween.MoveTo(other.gameObject, iTween.Hash("position", posDothuoc.position, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 108), "time", 1f, "easetype", iTween.EaseType.linear));
            // Child 0 is hidden at the start; the coroutine then shows child 2 and drains child 1.
            other.transform.GetChild(0).gameObject.SetActive(false);
          
            StartCoroutine(dolo1(other.gameObject));



        }
        if (other.gameObject.name == "LoThuoc2")
        {
            Destroy(hd.gameObject);
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<Animator>().enabled = false;
            other.GetComponent<KeoCacLoThuoc>().keo = false;
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(0);
            iTween.MoveTo(other.gameObject, iTween.Hash("position", posDothuoc.position, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 108), "time", 1f, "easetype", iTween.EaseType.linear));
            other.transform.GetChild(0).gameObject.SetActive(false);
            StartCoroutine(dolo2(other.gameObject));

        }
        if (other.gameObject.name == "LoThuoc3")
        {
            Destroy(hd.gameObject);
            other.GetComponent<Collider2D>().enabled = false;
            other.GetComponent<Animator>().enabled = false;
            other.GetComponent<KeoCacLoThuoc>().keo = false;
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(0);
            iTween.MoveTo(other.gameObject, iTween.Hash("position", posDothuoc.position, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 108), "time", 1f, "easetype", iTween.EaseType.linear));
            other.transform.GetChild(0).gameObject.SetActive(false);
            StartCoroutine(dolo3(other.gameObject));
        }
    }

    IEnumerator dolo1(GameObject loo1)
    {
        yield return new WaitForSeconds(1f);
        loo1.transform.GetChild(2).gameObject.SetActive(true);
        nuoctrongnoi[1].SetActive(true);
        // nuoctrongnoi needs at least four entries. Index 0 is hidden after any pour, and indices
        // 1 to 3 are the per-object layers. Each pour shows its own layer and hides the other two
        // after the wait, so only the most recently poured layer stays visible.
        nuoctrongnoi[2].GetComponent<SpriteRenderer>().sortingOrder =33;
        nuoctrongnoi[3].GetComponent<SpriteRenderer>().sortingOrder =33;
        // Child 1 shrinks to zero over 1.5 s, matching the wait that follows, so it is empty when
        // the object is destroyed.
        iTween.ScaleTo(loo1.transform.GetChild(1).gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 1.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        nuoctrongnoi[2].SetActive(false);
        nuoctrongnoi[3].SetActive(false);
        dautick[0].SetActive(true);
        nuoctrongnoi[0].SetActive(false);
        Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(loo1.gameObject);
        yield return new WaitForSeconds(0.1f);
        // Pours can finish in any order. For example, LoThuoc3, then LoThuoc1, then LoThuoc2 takes
        // Dem from 0 to 3 with the last one, and only that one schedules chuyen.
        Dem++;
        // The collider returns 0.1 s after the object is destroyed, letting the next object be
        // dropped.
        GetComponent<Collider2D>().enabled = true;
        if (Dem == 3)
        {
            Invoke("chuyen", 1f);
        }

       

    }

    IEnumerator dolo2(GameObject loo2)
    {
        yield return new WaitForSeconds(1f);
        loo2.transform.GetChild(2).gameObject.SetActive(true);
        nuoctrongnoi[2].SetActive(true);
        nuoctrongnoi[1].GetComponent<SpriteRenderer>().sortingOrder =33;
        nuoctrongnoi[3].GetComponent<SpriteRenderer>().sortingOrder =33;
        iTween.ScaleTo(loo2.transform.GetChild(1).gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 1.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        nuoctrongnoi[1].SetActive(false);
        nuoctrongnoi[3].SetActive(false);
        dautick[1].SetActive(true);
        nuoctrongnoi[0].SetActive(false);
        Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(loo2.gameObject);
        yield return new WaitForSeconds(0.1f);
        Dem++;
        GetComponent<Collider2D>().enabled = true;
        if (Dem == 3)
        {
            // Whichever coroutine finishes third schedules chuyen; the other two just reopen the
            // receiver.
            Invoke("chuyen", 1f);
        }


    }

    IEnumerator dolo3(GameObject loo3)
    {
        yield return new WaitForSeconds(1f);
        loo3.transform.GetChild(2).gameObject.SetActive(true);
        nuoctrongnoi[3].SetActive(true);
        nuoctrongnoi[1].GetComponent<SpriteRenderer>().sortingOrder =33;
        nuoctrongnoi[2].GetComponent<SpriteRenderer>().sortingOrder =33;
        iTween.ScaleTo(loo3.transform.GetChild(1).gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 1.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        nuoctrongnoi[1].SetActive(false);
        nuoctrongnoi[2].SetActive(false);
        
        dautick[2].SetActive(true);
        nuoctrongnoi[0].SetActive(false);
        Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(loo3.gameObject);
        yield return new WaitForSeconds(0.1f);
        Dem++;
        GetComponent<Collider2D>().enabled = true;
        if(Dem == 3)
        {
            Invoke("chuyen", 1f);
        }

    }

    /// <summary>
    /// chuyen is called through Invoke by its name string, so renaming it breaks the call without a
    /// compile error.
    /// </summary>
    void chuyen()
    {
        muong.SetActive(true);
    }
}
