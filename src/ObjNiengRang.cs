/*
 * A static niengnieng instance, set in Start, lets other scripts call chon. chon spawns the
 * "Star2" effect here and activates only the nieng entry whose index equals Id, deactivating all
 * the others. Any Id outside the array hides every entry.
 */
using UnityEngine;

public class ObjNiengRang : MonoBehaviour {
	public static ObjNiengRang niengnieng;
	public GameObject[] nieng;
	GameObject effect;
	void Start () {
		niengnieng = this;
		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void chon(int Id){
		Instantiate (effect, transform.position, Quaternion.identity);
		for (int i = 0; i < nieng.Length; i++) {
			if (Id==i) {
				nieng [Id].SetActive (true);
			} else {
				nieng [i].SetActive (false);
			}
		}
	}
}
