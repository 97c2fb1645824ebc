/*
 * Shows anhCanh[idcanh], starting at index 1. showcanh stores the new index in the static idcanh,
 * so later instances start with that choice, and spawns the effectxong prefab.
 */
using UnityEngine;

public class SelectCanhGay : MonoBehaviour {
public static SelectCanhGay canhcanh;
public Sprite[] anhCanh;
public static int idcanh=1;
private GameObject effect;
	// Use this for initialization
	void Start () {
	canhcanh=this;
	effect=Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	GetComponent<SpriteRenderer>().sprite=anhCanh[idcanh];
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void showcanh(int id){
	idcanh=id;
		Instantiate(effect, transform.position, Quaternion.identity);
		GetComponent<SpriteRenderer>().sprite=anhCanh[id];

	}
}
