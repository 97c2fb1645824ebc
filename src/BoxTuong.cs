/*
 * Reacts when an object named GayBanPhep enters its trigger. It hides its own collider and sprite,
 * spawns the Star2 effect, shows tuongthienthan and destroys hdbanthan. One second later a
 * coroutine shows hdTuong2 and enables tuong2's collider.
 */
using UnityEngine;
using System.Collections;

public class BoxTuong : MonoBehaviour {
    public GameObject hdTuong2;
    public GameObject tuong2;
    public GameObject tuongthienthan;

	// Use this for initialization
        public GameObject hdbanthan;
        GameObject effect;
        void Start()
        {
            effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "GayBanPhep")
        {
            // With the collider off, no further trigger entries can repeat the sequence. The
            // object stays active, so its coroutine keeps running.
            GetComponent<Collider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            Instantiate(effect, transform.position,Quaternion.identity);
            tuongthienthan.SetActive(true);
            Destroy(hdbanthan.gameObject);
            StartCoroutine(tiep());
        }
       
    }
    IEnumerator tiep()
    {
        yield return new WaitForSeconds(1f);
        hdTuong2.SetActive(true);
        tuong2.GetComponent<Collider2D>().enabled = true;
    
    }
}
