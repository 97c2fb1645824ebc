/*
 * Lets the player drag this object and, when released anywhere else, tweens it back to posStart,
 * which is fixed once in Start. Touching "NoiDun" disables both colliders and sends it to
 * muongANi's position. tieptiep then hides it, runs a sequence through muongANi and the water
 * objects, and shows it again at its start. It finishes by enabling LoNuocTienDoSanPham on
 * lodugthuoc, whose trigger takes over this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeoMuongNgayThuoc : MonoBehaviour
{
    public GameObject muongANi,nuoctrongmuong,nuocchuangoay,nuocngoayxong,lodugthuoc;
    private Vector3 posStart;
    private Vector2 offset;
    public bool keo;
   private GameObject effect;

	// Use this for initialization
	void Start () {
        // A prefab named "Star2" must exist under a Resources folder, because tieptiep
        // instantiates whatever this returns.
        effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;
        // Because posStart is recorded only here, every drop that misses returns the object to its
        // scene start.
        posStart = transform.position;
      
	}
	
	// Update is called once per frame
	void Update () {
      
	}

    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);

            keo = true;
            offset = transform.position -
                Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
    }


    void OnMouseDrag()
    {
        if (keo)
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector2(mousePos.x, mousePos.y) + offset;
        }
    }

    void OnMouseUp()
    {
        if (keo)
        {
           


            keo = false;
            // The collider stays off for the 0.3 s return so a press mid-tween cannot start a new
            // drag from a moving position.
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(1);
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
            StartCoroutine(BatBox());
        }
    }
    IEnumerator BatBox()
    {
        yield return new WaitForSeconds(0.3f);
     
        GetComponent<Collider2D>().enabled = true;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name =="NoiDun")
        {
            // The object is drawn at sorting order 34 while moving to muongANi and at 39 once the
            // sequence starts.
            GetComponent<SpriteRenderer>().sortingOrder = 34;
          keo = false;
            // Turning off NoiDun's collider makes this a one-time event even if the object is
            // dragged over it again.
            other.GetComponent<Collider2D>().enabled = false;
            gameObject.GetComponent<Collider2D>().enabled = false;
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", muongANi.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
            StartCoroutine(tieptiep());
           
        }
    }

    IEnumerator tieptiep()
    {
        yield return new WaitForSeconds(1);
        GetComponent<SpriteRenderer>().sortingOrder = 39;
        GetComponent<SpriteRenderer>().enabled = false;
        // The position is reset while the sprite is hidden, so the object reappears at its start
        // rather than over NoiDun.
        transform.position = new Vector3(posStart.x, posStart.y, posStart.z);
        muongANi.SetActive(true);
        nuocngoayxong.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        Destroy(nuocchuangoay.gameObject);
        yield return new WaitForSeconds(1.5f);
        Instantiate(effect, transform.position, Quaternion.identity);
        GetComponent<SpriteRenderer>().enabled = true;
        nuoctrongmuong.SetActive(true);
        Destroy(muongANi.gameObject);
        // Dragging is re-enabled about 4 s into the sequence (1+1.5+1.5), so the player can carry
        // the object on.
        GetComponent<Collider2D>().enabled = true;
        yield return new WaitForSeconds(1f);
        // The receiver is enabled a second later, so its trigger only reacts after the object has
        // reappeared.
        lodugthuoc.GetComponent<LoNuocTienDoSanPham>().enabled = true;
    }
}
