/*
 * Plays a scripted scene on its own timeline with no input. Start loads the "effectxong" prefab
 * and runs batdau, which flies tien to posTien, then sends phepthuat spinning onto rang. On
 * arrival it spawns the effect, triggers "Cuoi" on be's Animator and reveals rang. It then shows
 * back1 and bg2 one second apart and hides this object, and xoaback later destroys back1 and this
 * object.
 */
using UnityEngine;
using System.Collections;

public class Bg1Lv7 : MonoBehaviour {
	public GameObject tien;
	public GameObject back1;
	public GameObject be;
	public GameObject phepthuat;
	public GameObject rang;
	public GameObject bg2;
	public Transform posTien;
	Transform cha;
	GameObject effect;
	void Start () {
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
		StartCoroutine (batdau ());
	}
	IEnumerator batdau(){
		ControllerAniTien.tientien.TienBay ();
		ControllerSound.sound.Amthanh (0);
		// Each wait that follows matches the length of the tween or animation before it, so each
		// step starts only after the previous one has finished.
		iTween.MoveTo (tien.gameObject,iTween.Hash("position",posTien.position,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		ControllerAniTien.tientien.Phep ();
		phepthuat.SetActive (true);
		yield return new WaitForSeconds (0.6f);
		phepthuat.transform.SetParent(cha);
		phepthuat.transform.localScale = new Vector3 (1f, 1f, 1f);
		iTween.MoveTo (phepthuat.gameObject, iTween.Hash ("position", rang.transform.position, "time", 1f, "easetype", iTween.EaseType.linear));
		// The spin to 720 degrees on z gives two full turns in the same second as the move, so the
		// spin ends as phepthuat reaches rang.
		iTween.RotateTo (phepthuat.gameObject, iTween.Hash ("rotation", new Vector3 (0f, 0f,720), "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		Instantiate (effect, rang.transform.position, Quaternion.identity);
		ControllerSound.sound.battiengbecuoi ();
		be.GetComponent<Animator> ().SetTrigger ("Cuoi");
		rang.SetActive (true);
		Destroy (phepthuat.gameObject);
		yield return new WaitForSeconds (1f);
		back1.SetActive (true);
		yield return new WaitForSeconds (1f);
		bg2.SetActive (true);
		// Deactivating stops this coroutine only at its next yield, so the Invoke below is still
		// scheduled.
		gameObject.SetActive (false);
		Invoke ("xoaback", 1f);
	}
	void xoaback(){
		Destroy (back1.gameObject);
		Destroy (gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
