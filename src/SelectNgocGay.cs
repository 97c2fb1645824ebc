/*
 * Shows anhngoc[idngoc], starting at index 1. showngoc stores the new index in the static idngoc,
 * so later instances start with that choice, and spawns the effectxong prefab.
 */
using UnityEngine;

public class SelectNgocGay : MonoBehaviour {
public static SelectNgocGay ngocngoc;
public Sprite[] anhngoc;
public static int idngoc=1;
private GameObject effect;
	// Use this for initialization
	void Start () {
		ngocngoc=this;
	effect=Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	GetComponent<SpriteRenderer>().sprite=anhngoc[idngoc];
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showngoc(int id){
		idngoc=id;
Instantiate(effect, transform.position, Quaternion.identity);
		GetComponent<SpriteRenderer>().sprite=anhngoc[id];
	}

}
