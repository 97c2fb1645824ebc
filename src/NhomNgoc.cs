/*
 * Reveals and hides a group of objects in cacNgoc, reached through the static ngocgay. show pops
 * entries 0 to 4 in turn, 0.1 s apart, with sound 0 for each after the first. It then enables the
 * animator and collider on every entry. hide switches all entries off and sets their scale to zero
 * at once.
 */
using UnityEngine;
using System.Collections;

public class NhomNgoc : MonoBehaviour {

	/// <summary>
	/// Assigned only in Start, so calls made before this component's Start reach no instance.
	/// </summary>
	public static NhomNgoc ngocgay;
	public GameObject[] cacNgoc;

	// Use this for initialization
	void Start () {
		ngocgay = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Needs at least five entries, since indexes 0 to 4 are fixed. Entries past index 4 are
	/// enabled at the end but never scaled up.
	/// </summary>
	public void show(){
		iTween.ScaleTo(cacNgoc[0].gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine(cachShow());
	}
	
	IEnumerator cachShow(){
		yield return new WaitForSeconds(0.1f);
		ControllerSound.sound.Amthanh(0);
		iTween.ScaleTo(cacNgoc[1].gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		ControllerSound.sound.Amthanh(0);
		iTween.ScaleTo(cacNgoc[2].gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(0.1f);
		ControllerSound.sound.Amthanh(0);
		iTween.ScaleTo(cacNgoc[3].gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		ControllerSound.sound.Amthanh(0);
		iTween.ScaleTo(cacNgoc[4].gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);

		// Runs 0.5 s after show, once the last pop has finished.
		for(int i=0; i<cacNgoc.Length; i++){
			cacNgoc[i].GetComponent<Animator>().enabled=true;
			cacNgoc[i].GetComponent<Collider2D>().enabled=true;
		}

	}


	/// <summary>
	/// Does not stop cachShow, so calling it during the 0.5 s reveal lets the remaining pops and
	/// the final enabling still happen.
	/// </summary>
	public void hide(){

		for(int a=0; a<cacNgoc.Length; a++){
				cacNgoc[a].GetComponent<Animator>().enabled=false;
				cacNgoc[a].GetComponent<Collider2D>().enabled=false;
				cacNgoc[a].transform.localScale= new Vector3(0f,0f,0f);
			}

	}




}
