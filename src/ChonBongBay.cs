/*
 * Shows the hint at Start. On the first tap it spawns an effect, hides the hint and slides the
 * choice bar in. SelectBong shows one Bong entry and hides the others. Btx destroys the bar, plays
 * a random reaction and, one second later, enables BtThayNo on btNo, whose Start then runs its own
 * entry sequence.
 */
using UnityEngine;

public class ChonBongBay : MonoBehaviour {
	public GameObject hd;
	public GameObject thanhchonbong;
	public GameObject be;
	public GameObject btNo;
	// position
	public Transform posthanhchonbong;
	public GameObject[] Bong;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		// HieuUng
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
		// hien hd
		hd.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled){
			// amt
			ControllerSound.sound.Amthanh(0);
			// hieuung
			Instantiate(effect,transform.position,Quaternion.identity);
			// chonband
			GetComponent<Collider2D>().enabled = false;
			// The hint is only hidden here, not destroyed, unlike in the other button scripts.
			hd.SetActive(false);
			iTween.MoveTo(thanhchonbong.gameObject,iTween.Hash(
				"position",posthanhchonbong.position,
				"time",0.5f,
				"easetype",iTween.EaseType.easeOutBounce
				));
		}
	}
	public void SelectBong(int id){
		ControllerSound.sound.Amthanh(6);
		// The effect appears at this object's position, not at the chosen Bong entry.
		Instantiate(effect,transform.position,Quaternion.identity);
		for(int i = 0;i < Bong.Length;i++){
			if(id == i){
				Bong[id].SetActive(true);
			}else{
				Bong[i].SetActive(false);
			}
		}
	}
	public void Btx(){
		// am thanh
		ControllerSound.sound.Amthanh(4);
		ControllerSound.sound.battiengbecuoi ();
		Destroy(thanhchonbong.gameObject);
		Invoke ("tiep", 1f);
		// Integer Random.Range leaves out the upper bound, so the roll is 0 to 3, and a roll of 2
		// plays only the sound.
		int anim = Random.Range(0,4);
		if(anim == 0 || anim == 4){
			be.GetComponent<Animator>().SetTrigger("VoTay");
		}else if(anim == 1){
			be.GetComponent<Animator>().SetTrigger("Cuoi");
		}else if(anim == 3){
			ControllerAniTien.tientien.TienCuoi ();
		}
	}
	void tiep(){
		btNo.GetComponent<BtThayNo>().enabled = true;
	}
}
