/*
 * Bounces daythietket and objVat into posday and posvat over half a second. One second later
 * batvat enables KeoThaItemLamDayCuong on every element of cacvatke0, and a second after that it
 * destroys nguabuon and activates nguavui.
 */
using UnityEngine;
using System.Collections;

public class popDayCuong : MonoBehaviour {


	public GameObject daythietket;
	public GameObject objVat;
	public GameObject[] cacvatke0;
	public GameObject nguabuon;
	public GameObject nguavui;
	public Transform posday;
	public Transform posvat;
	void Start () {

		iTween.MoveTo(daythietket.gameObject,iTween.Hash("position",posday.position,"time",.5f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(objVat.gameObject,iTween.Hash("position",posvat.position,"time",.5f,"easetype",iTween.EaseType.easeOutBounce));
		ControllerSound.sound.Amthanh (2);

		StartCoroutine (batvat());
	}

	IEnumerator batvat(){

		yield return new WaitForSeconds(1f);
		// An empty cacvatke0 skips straight to the second wait and the swap.
		for(int i=0;i<cacvatke0.Length;i++)
		{
			cacvatke0[i].GetComponent<KeoThaItemLamDayCuong>().enabled=true;
		}
		yield return new WaitForSeconds(1f);
		Destroy(nguabuon.gameObject);
		nguavui.SetActive (true);
	}




	// Update is called once per frame
	void Update () {
	
	}
}
