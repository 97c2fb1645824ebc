/*
 * Drives the paste steps from trigger contact. Each stay call from the collider named Lapkem adds
 * 0.02 to this sprite's alpha; starting from 0, it takes 48 calls (0.96) to pass 0.95. Passing
 * 0.95 removes TuypKem, shows mieng and calls BanChaiRang's batdau. Each stay call from mieng4
 * shows botkem and counts up. The sound follows mieng4 contact through chammieng and tatam. next
 * runs 1 s after the count ends and clears botkem, mieng and banchai, then starts luoc's BtLuoc.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KemTrenBan : MonoBehaviour {
	public GameObject TuypKem;
	public GameObject mieng;
	public GameObject botkem;
	public GameObject banchai;
	public GameObject hd;
	public GameObject luoc;
	GameObject effect;
	int Counts;
	bool chammieng;
	// Use this for initialization
	void Start () {
		effect = Resources.Load("effectxong",typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if (other.gameObject.name == "Lapkem") {
			Color myColor = gameObject.GetComponent<SpriteRenderer> ().color;
			myColor.a += 0.02f;
			gameObject.transform.GetComponent<SpriteRenderer>().color = myColor;
			if (myColor.a >= 0.95f)
			{	
				Destroy (TuypKem.gameObject);
				mieng.SetActive (true);
				Instantiate (effect, transform.position, Quaternion.identity);
				BanChaiRang.chienbanchai.batdau ();
			}
		}
		if (other.gameObject.name == "mieng4") {
			botkem.SetActive (true);
			Counts++;
			// Using == rather than >= makes the cleanup fire once, on the 80th stay call.
			if(Counts == 80){
				Destroy (hd.gameObject);
				botkem.GetComponent<ParticleSystem> ().loop = false;
				Invoke ("next", 1f);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name=="mieng4")
		{
			chammieng = true;
			GetComponent<AudioSource> ().enabled = true;
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		// The sound stays on for 1 s after leaving mieng4, and on if the brush is back by then.
		if(other.gameObject.name=="mieng4")
		{
			chammieng = false;
			StartCoroutine (tatam ());
		}
	}
	IEnumerator tatam()
	{
		yield return new WaitForSeconds (1f);
		if (!chammieng) {
			GetComponent<AudioSource> ().enabled = false;
		}

	}
	void next()
	{
		
		Destroy (botkem.gameObject);
		mieng.SetActive (false);
		Instantiate (effect, mieng.transform.position, Quaternion.identity);
		ControllerAniTien.tientien.TienCuoi ();
		luoc.GetComponent<BtLuoc> ().batdau ();
		Destroy (banchai.gameObject);

	}
}
