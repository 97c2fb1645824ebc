/*
 * Slides backdon to poss over one second with an overshooting ease. batdau then enables
 * KeoThaItemDonDo on every cacItem after that same second, so no item can be dragged before the
 * panel settles.
 */
using UnityEngine;
using System.Collections;

public class popUpDonDo : MonoBehaviour {
	public GameObject backdon, poss;
	public GameObject[] cacItem;
	// Use this for initialization
	void Start () {
		iTween.MoveTo (backdon.gameObject, iTween.Hash ("position", poss.transform.position, "time", 1f, "easetype", iTween.EaseType.easeOutBack));

		StartCoroutine (batdau ());



	}
	IEnumerator batdau()
	{
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < cacItem.Length; i++) {
			
			cacItem [i].GetComponent<KeoThaItemDonDo> ().enabled = true;

		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
