/*
 * Publishes itself in Awake through the static tientien, so other scripts can use it from their
 * Start, and maps four methods to Animator triggers; TienCuoi also plays ControllerSound's
 * battienCuoi.
 */
using UnityEngine;

public class ControllerAniTien : MonoBehaviour {
	public static ControllerAniTien tientien = null;

	void Awake()
	{
		tientien = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void TienCuoi()
	{
		ControllerSound.sound.battienCuoi ();
		GetComponent<Animator> ().SetTrigger ("cuoi");
	}
	public void TienDung()
	{
		GetComponent<Animator> ().SetTrigger ("macdinh");
	}
	public void TienBay()
	{
		GetComponent<Animator> ().SetTrigger ("bay");
	}
	public void Phep()
	{
		GetComponent<Animator> ().SetTrigger ("phep");
	}

}
