/*
 * A popup that slides its bar and back panel in and enables the drag script of every piece in
 * cacmanh after a second. Placed pieces are counted through the static hoahoa reference set in
 * Start. The fifth call to dem shows sao, and two seconds later shows boxtraovuongmien and
 * destroys the popup.
 */
using UnityEngine;
using System.Collections;
public class popUpHoabe : MonoBehaviour {
	public static popUpHoabe hoahoa;
	public GameObject backvm;
	public GameObject thanhchonvn;
	public GameObject sao;
	public GameObject boxtraovuongmien;
	public  Transform posback;
	public  Transform posthanh;
	public GameObject[] cacmanh;
	/// <summary>
	/// Counts calls to dem; only the exact value 5 triggers completion, so any later call does
	/// nothing.
	/// </summary>
	private int counts;

	[SerializeField] GameObject effect;
	// Use this for initialization
	void Start () {

		effect=Resources.Load("Star2",typeof(GameObject)) as GameObject;
		// Pieces report through this static field, so it must be set before any piece is dropped.
		hoahoa=this;
		ControllerSound.sound.Amthanh(3);
		iTween.MoveTo(thanhchonvn.gameObject,iTween.Hash("position",posthanh.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(backvm.gameObject,iTween.Hash("position",posback.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine(batcode());
	}

	IEnumerator batcode(){
		yield return new WaitForSeconds(1f);
		// The one-second delay lets both slide-in tweens finish before any piece can be dragged.
		for (int i = 0; i < cacmanh.Length; i++) {

			cacmanh [i].GetComponent<KeoCacLylv10> ().enabled = true;


		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void dem(){
		counts=counts+1;
		if (counts == 5) {
			sao.SetActive(true);
			Invoke("next",2f);
		}
	}
	void next(){
		boxtraovuongmien.SetActive(true);

		Destroy(this.gameObject);
	}

}
