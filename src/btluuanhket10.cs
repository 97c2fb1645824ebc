using UnityEngine;

public class btluuanhket10 : MonoBehaviour {

	public GameObject ketthuc;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clicking this object shows the end panel.
	/// </summary>
	void OnMouseDown(){
		ketthuc.SetActive (true);
	}
}
