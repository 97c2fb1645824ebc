/*
 * Opens and closes a menu of buttons behind this settings button with iTween. Each click flips
 * status: opening moves each bt[i] to pos[i] with a bounce, and closing moves them all back onto
 * this button's position. For the 0.3 s the move takes, this button is disabled, and a coroutine
 * turns it back on afterward.
 */
using UnityEngine;
using System.Collections;

public class BtSetting : MonoBehaviour {
    public GameObject[] bt;
    /// <summary>
    /// Matched to bt by index, so it needs at least as many entries as bt.
    /// </summary>
    public Transform[] pos;
    bool status=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ClickBt(){
     
     GetComponent<AudioSource>().Play();

        if(!status){
        status=true;
        GetComponent<UnityEngine.UI.Button>().enabled=false;
        for(int i=0;i<bt.Length;i++){
       
        iTween.MoveTo(bt[i].gameObject, iTween.Hash("position", pos[i].position, 
                                         "time", 0.3f,"easetype",iTween.EaseType.easeInOutBounce));
        } 

        StartCoroutine(onBt()); 

     }else{
     status=false;
      GetComponent<UnityEngine.UI.Button>().enabled=false;
     for(int i=0;i<bt.Length;i++){
     // Child buttons stay disabled after closing; only onBt turns them back on, after the next
     // opening.
     bt[i].GetComponent<UnityEngine.UI.Button>().enabled=false;
        iTween.MoveTo(bt[i].gameObject, iTween.Hash("position", transform.position, 
                                         "time", 0.3f,"easetype",iTween.EaseType.easeOutSine));
      } 


       StartCoroutine(Tralai());

     }

    }

    IEnumerator onBt(){
     yield return new WaitForSeconds(0.3f);
        GetComponent<UnityEngine.UI.Button>().enabled=true;
    for(int i=0;i<bt.Length;i++){
     bt[i].GetComponent<UnityEngine.UI.Button>().enabled=true;
      }

    }

    IEnumerator Tralai(){
     yield return new WaitForSeconds(0.3f);
        GetComponent<UnityEngine.UI.Button>().enabled=true;
    }

}
