/*
 * On start, backPopUp bounces to vitriback's position over 1 s. batdaude then turns cotien after 1
 * s. Two seconds later it enables KeoDoVat on every item in cacdo and KeoNut on nut.
 */
using UnityEngine;
using System.Collections;

public class CSPopUpLamBanChai : MonoBehaviour {
    public GameObject backPopUp, cotien, vitriback, nut;
    public GameObject[] cacdo;
    // Use this for initialization
    void Start()
    {
        
        iTween.MoveTo(backPopUp.gameObject, iTween.Hash("position", vitriback.transform.position, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        StartCoroutine(batdaude());
    }
    IEnumerator batdaude()
    {
        yield return new WaitForSeconds(1f);
        // A y rotation of 180 flips cotien to face the other way; the same value is set again at
        // the end.
        cotien.transform.localEulerAngles = new Vector3(0, 180, 0);
        yield return new WaitForSeconds(2f);
        for (int i = 0; i < cacdo.Length; i++)
        {
            cacdo[i].GetComponent<KeoDoVat>().enabled = true;
        }
        nut.GetComponent<KeoNut>().enabled = true;
        cotien.transform.localEulerAngles = new Vector3(0, 180, 0);
    }
    // Update is called once per frame
    void Update () {
	
	}
}
