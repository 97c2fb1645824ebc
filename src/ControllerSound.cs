using UnityEngine;
using System.Collections;

/// <summary>
/// The game's sounds. Kept across scenes from the first one; every script reaches it through the
/// static sound, set in Awake so that it is there before any Start.
/// </summary>
public class ControllerSound : MonoBehaviour {

	public static ControllerSound sound;
	public AudioSource[] amthanh;
	public AudioSource tiengCuoi;
	public AudioSource tiengBeCuoi;
	public AudioSource tiengBeKhoc;

	void Awake () {
		sound = this;
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Plays the id-th sound of amthanh.
	/// </summary>
	public void Amthanh(int id){
		amthanh [id].Play ();
	}
	// The fairy laughs.
	public void battienCuoi(){
		tiengCuoi.Play ();
	}
	// The baby laughs.
	public void battiengbecuoi(){
		tiengBeCuoi.Play ();
	}
	// The baby cries.
	public void battiengbekhoc(){
		tiengBeKhoc.Play ();
	}
}
