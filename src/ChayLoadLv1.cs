using UnityEngine;

public class ChayLoadLv1 : MonoBehaviour {
	public GameObject ketthuc;
	// Use this for initialization
	void Start () {
		// Invoke finds loadlen by name, so renaming the method silently stops ketthuc from
		// showing.
		Invoke ("loadlen", 2f);
	}
	void loadlen()
	{
		ketthuc.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
