/*
 * A one-tap target that is shown with its hint and enabled at Start. A tap removes the hint, lifts
 * the target 0.5 units and scales it to 1.5. After 0.5 seconds it spins, drops 5 units and shrinks
 * to nothing with an effect. After another 0.5 seconds it reports to BtChoiQuetMangNhen.khoidong
 * and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class CsNhoCoDaiLv8 : MonoBehaviour {
    public GameObject hd;
    GameObject effect;
	// Use this for initialization
	void Start () {
	  effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
        hd.SetActive(true);
        GetComponent<Collider2D>().enabled=true;
        GetComponent<Animator>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	   
	}
    void OnMouseDown()
    {
        if (GetComponent<Collider2D>().enabled)
        {
            ControllerSound.sound.Amthanh(3);
            // Turning the collider off makes the tap one-shot for the rest of this object's short
            // life.
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Animator>().enabled = false;
            if (hd != null)
            {
                Destroy(hd.gameObject);
            }
            iTween.MoveTo(transform.gameObject, iTween.Hash("position", new Vector3(transform.position.x, transform.position.y+0.5f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(xuong());
        }
                
    }
    IEnumerator xuong()
    {
        yield return new WaitForSeconds(0.5f);
        Instantiate(effect, transform.position, Quaternion.identity);
        ControllerSound.sound.Amthanh(2);
        iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 720f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(transform.gameObject, iTween.Hash("position", new Vector3(transform.position.x, transform.position.y - 5f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        // Supplies one of the two khoidong calls that BtChoiQuetMangNhen waits for before it
        // appears.
        BtChoiQuetMangNhen.quetNhen.khoidong();
        Destroy(transform.gameObject);
        
    }
}
