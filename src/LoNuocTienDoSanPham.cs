/*
 * Waits for an object named "MuoiNgoay" to enter its trigger and then takes control of it. It
 * stops that object's animator, clears its KeoMuongNgayThuoc.keo, and tweens it tilted to
 * posDoMuong. tiepdi then fills nuoctronglo, spawns the "effectxong" effect and destroys the
 * incoming object. Next it moves this object to the origin and flashes quangsang. Finally it
 * removes popUp and flies this object to chaithuocPhu, which it shows before destroying itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoNuocTienDoSanPham : MonoBehaviour
{
    public GameObject hd,nuocdo,nuoctronglo,quangsang,popUp,chaithuocPhu;
    public Transform posDoMuong;
    private GameObject effect;
    private Transform cha;
	// Use this for initialization
	void Start () {
        effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
        GetComponent<Collider2D>().enabled = true;
        // hd must be assigned: it is shown here and destroyed on the first matching trigger.
        hd.SetActive(true);
       
	}
	
	// Update is called once per frame
	void Update () {
       
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name =="MuoiNgoay")
        {
            Destroy(hd.gameObject);
            // The incoming object must carry an Animator and a KeoMuongNgayThuoc, or these lines
            // throw.
            other.GetComponent<Animator>().enabled = false;
            // This object's own collider goes off so the pour starts only once.
            GetComponent<Collider2D>().enabled = false;
            other.GetComponent<KeoMuongNgayThuoc>().keo = false;
            iTween.MoveTo(other.gameObject, iTween.Hash("position", posDoMuong.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 35.35f), "time", 0.5f, "easetype", iTween.EaseType.linear));
            StartCoroutine(tiepdi(other.gameObject));
        }
    }

    IEnumerator tiepdi(GameObject muoi)
    {
        yield return new WaitForSeconds(0.5f);
        nuocdo.SetActive(true);
        // Scaling nuoctronglo up over 2 s matches the 2 s wait that follows, so the spoon is
        // destroyed only after filling ends.
        iTween.ScaleTo(nuoctronglo.gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(muoi.gameObject);
        yield return new WaitForSeconds(1f);
        gameObject.transform.SetParent(cha);
        iTween.MoveTo(transform.gameObject, iTween.Hash("position", new Vector3(0,0,0), "time", 0.5f, "easetype", iTween.EaseType.linear));
       yield return new WaitForSeconds(0.5f);
        quangsang.SetActive(true);
        yield return new WaitForSeconds(2f);
        quangsang.SetActive(false);
        Destroy(popUp.gameObject);
        // Moving, spinning and shrinking run together over 1 s, matching the final wait.
        iTween.MoveTo(transform.gameObject, iTween.Hash("position", chaithuocPhu.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0.8f,0.8f,0), "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // chaithuocPhu is shown in the same frame this object is removed, after the 1 s move
        // brought it to that position.
        chaithuocPhu.SetActive(true);
        Destroy(gameObject);
    }
}
