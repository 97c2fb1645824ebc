/*
 * Moves this object into the pot to start cooking. It triggers the fairy's Phep animation and
 * shows effect, then after 0.6 s reparents itself, spins and travels to noi over 2 s. When it
 * arrives it spawns the "effectxong" prefab, lights lua and destroys effect, and 2 s later it
 * shows popUpNau.
 */
using UnityEngine;
using System.Collections;

public class chuyenbuocnauThuoc : MonoBehaviour {
	
	public GameObject effect;
	public GameObject noi;
	public GameObject lua;
	public GameObject popUpNau;
	GameObject hieuung;
	Transform cha;
	void Start () {
		StartCoroutine (phudepde());
		ControllerAniTien.tientien.Phep ();
		effect.SetActive (true);
	}
	IEnumerator phudepde()
	{
		yield return new WaitForSeconds(0.6f);
		gameObject.transform.SetParent (cha);
		hieuung =Resources.Load ("effectxong",typeof(GameObject)) as GameObject;
		iTween.MoveTo (transform.gameObject, iTween.Hash ("position", noi.transform.position, "time", 2f, "easetype", iTween.EaseType.linear));
		// The spin ends after 1 s while the move takes 2 s, so the object stops turning before it
		// reaches noi.
		iTween.RotateTo (transform.gameObject, iTween.Hash ("rotation", new Vector3 (0, 0, 720), "time", 1f, "easetype", iTween.EaseType.linear));
		StartCoroutine (chay ());
	}
	IEnumerator chay()
	{
		// This 2 s wait matches the move time, so the effect spawns where the object ends up.
		yield return new WaitForSeconds(2);
		ControllerAniTien.tientien.TienCuoi ();
		Instantiate (hieuung, transform.position, Quaternion.identity);
		lua.SetActive (true);
		Destroy (effect.gameObject);
		yield return new WaitForSeconds(2);
		popUpNau.SetActive (true);
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
