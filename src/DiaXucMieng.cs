/*
 * Plays a fixed sequence from Start with no input. It slides to posTarGetDia while mieng's
 * animator runs and turns its AudioSource on for 1.5 s. It then takes nuoctrongMieng under this
 * object, shrinks it onto it and spawns the effectxong prefab at mieng. Finally it slides back,
 * enables KeoMayHanRang on btHanRag and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class DiaXucMieng : MonoBehaviour {
	public GameObject nuoctrongMieng;
	public GameObject mieng;
	public GameObject btHanRag;
	public Transform posTarGetDia;
	private Vector3 posStart;
	GameObject effect;
	// Use this for initialization
	void Start () {
		effect = Resources.Load("effectxong")as GameObject;
		posStart = transform.position;
		mieng.GetComponent<Animator> ().enabled = true;
		iTween.MoveTo (gameObject, iTween.Hash ("position", posTarGetDia.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
		StartCoroutine (batdau ());
	}
	
	IEnumerator batdau(){
		yield return new WaitForSeconds (0.5f);
		GetComponent<AudioSource> ().enabled = true;

		yield return new WaitForSeconds (1.5f);

		GetComponent<AudioSource> ().enabled = false;

		mieng.GetComponent<Animator> ().enabled = false;
		// Once reparented, nuoctrongMieng rides back with this object and is destroyed with it at
		// the end, because destroying a GameObject destroys its children.
		nuoctrongMieng.transform.SetParent (gameObject.transform);
		nuoctrongMieng.GetComponent<SpriteRenderer> ().sortingOrder = 22;
		iTween.MoveTo (nuoctrongMieng.gameObject, iTween.Hash ("position", gameObject.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (nuoctrongMieng.gameObject, iTween.Hash ("scale",new Vector3(0.8f,0.8f,0), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		Instantiate(effect,mieng.transform.position,Quaternion.identity);
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		btHanRag.GetComponent<KeoMayHanRang> ().enabled = true;
		yield return new WaitForSeconds (1f);
		Destroy(gameObject);
	}

	void Update () {
	
	}
}
