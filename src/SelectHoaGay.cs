/*
 * Shows anhhoa[idhoa], starting at index 0. showhoa stores the new index in the static idhoa, so
 * later instances start with that choice, and spawns the effectxong prefab.
 */
using UnityEngine;

public class SelectHoaGay : MonoBehaviour {
public static SelectHoaGay hoahoa=null;
public Sprite[] anhhoa;
 public static int idhoa;
private GameObject effect;
	// Use this for initialization
	void Start () {
	hoahoa=this;
	effect=Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	GetComponent<SpriteRenderer>().sprite=anhhoa[idhoa];
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showhoa(int id){
	idhoa=id;
		Instantiate(effect, transform.position, Quaternion.identity);
		GetComponent<SpriteRenderer>().sprite=anhhoa[id];
	}


}
