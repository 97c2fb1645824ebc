/*
 * Lets the player drag this object and either sends it back or, on touching the object named
 * "BePhun", plays a timed scene change. OnMouseDown records the start position and grab offset and
 * sets keo. OnMouseDrag follows the pointer only while keo is true. OnMouseUp clears keo, disables
 * the collider for the 0.3 s return tween, and BatBox turns it back on. The trigger path clears
 * keo and disables the collider and animator so dragging cannot resume. tiep then swaps sprites
 * from cacthaydoi in order and finally shows load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeoLoDoThuocVaoDaiPhun : MonoBehaviour
{
    public GameObject hd, hd2,thuocdo,bg,buicayPhai,buicayTrai,daiphun,hoamoc,effect,bephun,load,tien;
    public Transform posDothuoc;
    private Vector3 posStart;
    private Vector2 offset;
    public bool keo;
   public Sprite[] cacthaydoi;
  
   
   
	// Use this for initialization
	void Start () {
       
        bephun.GetComponent<Collider2D>().enabled = true;
        if(hd != null)
        {
            hd.SetActive(true);
        }
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Animator>().enabled = true;
       
      
	}
	
	// Update is called once per frame
	void Update () {
       
	}

    void OnMouseDown()
    {
        // The collider doubles as an input lock: while it is off, presses are ignored, both during
        // the return tween and after the target is reached.
        if (GetComponent<Collider2D>().enabled)
        {
           

            ControllerSound.sound.Amthanh(3);
            if(hd2!= null)
            {
                hd2.SetActive(true);
            }
            if (hd != null)
            {
                hd.SetActive(false);
            }
            // posStart is taken on every press, so a released object goes back to where this drag
            // began rather than to its spawn point.
            posStart = transform.position;
                keo = true;
                // The offset keeps the grab point under the pointer; with the object at (2,1) and
                // the pointer at (1.5,1) it is (0.5,0), so the object does not jump to centre on
                // the pointer.
                offset = transform.position -
                    Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
    }



    void OnMouseDrag()
    {
        if (keo)
            {
                 
                Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Building a Vector2 drops z, so writing it back to position puts the object at z
                // 0.
                transform.position = new Vector2(mousePos.x, mousePos.y) + offset;
            }
        
    }

    void OnMouseUp()
    {
        if (keo)
        {
            if (hd2 != null)
            {
                hd2.SetActive(false);
            }
           
          
            keo = false;
            GetComponent<Collider2D>().enabled = false;
            ControllerSound.sound.Amthanh(3);
            // The 0.3 s tween matches BatBox's wait, so the collider comes back only once the
            // object is home.
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f,"easetype",iTween.EaseType.linear));
            StartCoroutine(BatBox());
        }
    }
    IEnumerator BatBox()
    {
        yield return new WaitForSeconds(0.3f);
        if (hd != null)
        {
            hd.SetActive(true);
        }
        GetComponent<Collider2D>().enabled = true;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name== "BePhun")
        {
            if (hd2 != null)
            {
                // hd2 is destroyed rather than hidden because this path never returns to dragging.
                Destroy(hd2.gameObject);
            }
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().enabled = false;
            keo = false;
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", posDothuoc.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 92), "time", 0.5f, "easetype", iTween.EaseType.linear));
           
            StartCoroutine(tiep());
        }
    }

    IEnumerator tiep()
    {
        yield return new WaitForSeconds(0.5f);
        effect.SetActive(true);
      
        thuocdo.SetActive(true);
 
        yield return new WaitForSeconds(1f);
        // cacthaydoi needs at least four sprites; indices 0 to 3 go to bg, buicayTrai, buicayPhai
        // and daiphun in that order, 0.2 s apart.
        bg.GetComponent<SpriteRenderer>().sprite = cacthaydoi[0];
        yield return new WaitForSeconds(0.2f);
        hoamoc.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        buicayTrai.GetComponent<SpriteRenderer>().sprite = cacthaydoi[1];
        yield return new WaitForSeconds(0.2f);
        buicayPhai.GetComponent<SpriteRenderer>().sprite = cacthaydoi[2];
        yield return new WaitForSeconds(0.2f);
        daiphun.GetComponent<SpriteRenderer>().sprite = cacthaydoi[3];
        yield return new WaitForSeconds(1f);
        tien.GetComponent<Animator>().SetTrigger("noi");
        ControllerSound.sound.Amthanh(5);
        effect.SetActive(true);
        yield return new WaitForSeconds(3f);
        // The waits add up to 0.5+1+0.2×4+1+3 = 6.3 s before this line. The object is moved far
        // away instead of destroyed, so the Invoke on this component still fires 2 s later, at
        // about 8.3 s.
        transform.position = new Vector2(100, 100);
        Invoke("loadchay", 2f);
       

    }

    void loadchay()
    {
        load.SetActive(true);
    }
}
