/*
 * Fades out the object named longthua while it overlaps this trigger, and when it is fully faded
 * destroys it, spawns the effectxong prefab, shows sao and clears keo's drag flag. Two seconds
 * later it calls BtXPopBanChai.xenngag and destroys keo. Each time longthua enters or leaves the
 * trigger, a logrung instance spawns at this object's position.
 */
using UnityEngine;

public class BoxcatLong : MonoBehaviour {
    public GameObject logrung, longthua, sao, keo;
    GameObject effect;
    void Start()
    {
        effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
        // Trigger events need an enabled collider, so longthua's collider is switched on before
        // any contact can be detected.
        longthua.GetComponent<Collider2D>().enabled = true;
    }

    // Update is called once per frame
    void Update() {

    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "longthua")
        {
            Color b = other.GetComponent<SpriteRenderer>().color;
            // Alpha drops by 0.01 on each physics step of contact, so starting from 1 it reaches 0
            // after about 100 steps.
            b.a -= 0.01f;
            other.GetComponent<SpriteRenderer>().color = b;
            if (b.a <= 0f)
            {
                Destroy(other.gameObject);
                // other.transform can still be read here because Destroy only takes effect at the
                // end of the frame.
                Instantiate(effect, other.transform.position, Quaternion.identity);
                sao.SetActive(true);

                keo.GetComponent<CsKeoCat>().keo = false;
                Invoke("xong", 2f);
            }
        }
            
    }
    void xong()
    {
        BtXPopBanChai.tatbanchai.xenngag();
        Destroy(keo.gameObject);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "longthua")
        {
            Instantiate(logrung, transform.position, Quaternion.identity);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "longthua")
        {
            Instantiate(logrung, transform.position, Quaternion.identity);
        }
    }
}
