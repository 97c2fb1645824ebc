/*
 * Shows imgLong[idlongvu], starting at index 4. showLong stores the new index in the static
 * idlongvu, so later instances start with that choice, and spawns the effectxong prefab.
 */
using UnityEngine;

public class SelectLongvuto : MonoBehaviour {
public static SelectLongvuto longvu;
public Sprite[] imgLong;
public static int idlongvu=4;
private GameObject effect;
	// Use this for initialization
	void Start () {
	longvu=this;
	effect=Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	GetComponent<SpriteRenderer>().sprite=imgLong[idlongvu];
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showLong(int id){
		idlongvu=id;
	Instantiate(effect, transform.position, Quaternion.identity);
		GetComponent<SpriteRenderer>().sprite=imgLong[id];
	}
}
