/*
 * Level start sequence: this menu bounces to posStartMenu while TienRang slides to posStartTien.
 * TienRang then gets its noi trigger and AudioSource, and the four Bt entries pop in at 0.3 s
 * intervals. After a 3.5 s hold, TienDung runs and KeoChuong.batdau makes that object draggable.
 */
using UnityEngine;
using System.Collections;

public class ThanhMenuLv4 : MonoBehaviour
{
	public GameObject[] Bt;
	public GameObject TienRang;
	public GameObject BtChuong;
	public Transform posStartTien;
	public Transform posStartMenu;
	
	void Start ()
	{
		batdauGame();
	}
	/// <summary>
	/// Public so the sequence can be replayed; each call starts its own coroutine, so a call made
	/// before an earlier one finishes runs alongside it.
	/// </summary>
	public void batdauGame()
	{
		StartCoroutine(khoidong());
	}
	IEnumerator khoidong()
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",posStartMenu.position, "time",1,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(TienRang.gameObject,iTween.Hash("position",posStartTien.position, "time",0.5f,"easetype",iTween.EaseType.linear));
		// The two moves run together; waits of 0.2 s and 0.3 s split TienRang's 0.5 s slide so the
		// sound plays partway through and the trigger fires on arrival.
		yield return new WaitForSeconds(0.2f);
		ControllerSound.sound.Amthanh(2);
		yield return new WaitForSeconds(0.3f);
		TienRang.GetComponent<Animator>().SetTrigger("noi");
		TienRang.GetComponent<AudioSource>().enabled = true;
		yield return new WaitForSeconds(1);
		ControllerSound.sound.Amthanh(5);
		iTween.ScaleTo(Bt[0].gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(5);
		iTween.ScaleTo(Bt[1].gameObject,iTween.Hash("scale",new Vector3(1,1,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(5);
		iTween.ScaleTo(Bt[2].gameObject,iTween.Hash("scale",new Vector3(0.6f,0.6f,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		ControllerSound.sound.Amthanh(5);
		iTween.ScaleTo(Bt[3].gameObject,iTween.Hash("scale",new Vector3(0.4f,0.4f,0), "time",0.3f,"easetype",iTween.EaseType.easeOutBounce));
		// KeoChuong.batdau runs 5.9 s after the start: 0.2 + 0.3 + 1 + three 0.3 s gaps + 3.5.
		yield return new WaitForSeconds(3.5f);
		ControllerAniTien.tientien.TienDung();
		BtChuong.GetComponent<KeoChuong>().batdau();
	}
	void Update () 
	{
	
	}
}
