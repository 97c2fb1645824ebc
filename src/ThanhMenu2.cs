/*
 * Intro sequence run once from Start: menu1 drops onto this object's starting position and is
 * hidden, then this bar bounces to posStartMenu and the four Bt entries pop in one after another.
 * Once all have grown, about 3.2 s in, VoiTamNgua.batdau makes the first object draggable.
 */
using UnityEngine;
using System.Collections;

public class ThanhMenu2 : MonoBehaviour {
	public GameObject[] Bt;
	public GameObject BtVoiSen;
	public GameObject menu1;
	public Transform posStartMenu;
	void Start () 
	{
		StartCoroutine(khoidong());
	}
	IEnumerator khoidong()
	{
		ControllerSound.sound.Amthanh(2);
		// transform.position is read before this object moves, so menu1 lands where the bar began.
		iTween.MoveTo(menu1.gameObject,iTween.Hash("position",transform.position, "time",1,"easetype",iTween.EaseType.easeInBounce));
		yield return new WaitForSeconds(1);
		menu1.SetActive(false);
		ControllerSound.sound.Amthanh(2);
		iTween.MoveTo(gameObject,iTween.Hash("position",posStartMenu.position, "time",1,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1);
		ControllerSound.sound.Amthanh(4);
		ControllerAniTien.tientien.TienCuoi();
		// Bt must hold at least four elements. Each pops to its own final scale (0.4, 1, 1, 0.17)
		// with z set to 0, 0.3 s apart.
		iTween.ScaleTo(Bt[0].gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(4);
		iTween.ScaleTo(Bt[1].gameObject,iTween.Hash("scale",new Vector3(1,1,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(4);
		iTween.ScaleTo(Bt[2].gameObject,iTween.Hash("scale",new Vector3(1,1,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(4);
		iTween.ScaleTo(Bt[3].gameObject,iTween.Hash("scale",new Vector3(0.17f,0.17f,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		BtVoiSen.GetComponent<VoiTamNgua>().batdau();
	}
	void Update () 
	{
	
	}
}
