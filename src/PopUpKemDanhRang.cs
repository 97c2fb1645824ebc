/*
 * Slides bachlamkem and menukem to posBach and posMenu over 1 s with a bounce. When that second
 * has passed it enables CsCacNutMenu on btDoSODa, so that button only works once both are in
 * place.
 */
using UnityEngine;
using System.Collections;

public class PopUpKemDanhRang : MonoBehaviour {
	public Transform posBach;
	public Transform posMenu;
	public GameObject bachlamkem;
	public GameObject menukem;
	public GameObject btDoSODa;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(bachlamkem.gameObject,iTween.Hash("position",posBach.position,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(menukem.gameObject,iTween.Hash("position",posMenu.position,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine(batcode());
	}
	IEnumerator batcode(){
		yield return new WaitForSeconds(1f);
		btDoSODa.GetComponent<CsCacNutMenu>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
