/*
 * Runs one timed step of a sequence. Two characters move in over a second, then talk and laugh,
 * and three seconds later this object becomes clickable. Clicking it bounces in the selection bar,
 * where selectMatban shows exactly one entry of matban. Btx plays a celebration, destroys the bar
 * and, a second later, enables SeLectHoa on LoHoa to start the next step.
 */
using UnityEngine;
using System.Collections;

public class ThaybanTiec : MonoBehaviour {

	public GameObject tien;
	public GameObject congchua;
	public GameObject hd;
	public GameObject thanhChonBan;
	public GameObject LoHoa;
	public Transform postien;
	public Transform posCongchua;
	public Transform posTargetThanhBan;

	public GameObject[] matban;

	[SerializeField] GameObject effect;
	// Use this for initialization
	void Start () {
		// Loads the effectxong prefab rather than the Star2 effect used by the other steps.
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;

		iTween.MoveTo(tien.gameObject,iTween.Hash("position",postien.position,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(congchua.gameObject,iTween.Hash("position",posCongchua.position,"time",1f,"easetype",iTween.EaseType.linear));
		StartCoroutine(chay());
	}
	IEnumerator chay(){
		yield return new WaitForSeconds(1f);
		tien.GetComponent<Animator>().SetTrigger("noi");
		tien.GetComponent<AudioSource>().enabled=true;
		ControllerSound.sound.battiengbecuoi();
		congchua.GetComponent<Animator>().SetTrigger("Cuoi");
		ControllerSound.sound.battiengbecuoi();
		yield return new WaitForSeconds(3f);
		if (hd!=null) {

			hd.SetActive(true);

		}
		// The object becomes clickable here, 4 s after Start; the TienDung call follows 2 s later.
		this.GetComponent<Collider2D>().enabled=true;
		yield return new WaitForSeconds(2f);
		ControllerAniTien.tientien.TienDung();
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (this.GetComponent<Collider2D>().enabled) {
			ControllerSound.sound.Amthanh(0);
			Vector2 mousePos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			this.GetComponent<Collider2D>().enabled=false;
			Destroy(hd.gameObject);
			// The effect appears at the cursor's world position rather than at this object's
			// centre.
			Instantiate(effect,mousePos,Quaternion.identity);
			iTween.MoveTo(thanhChonBan.gameObject,iTween.Hash("position",posTargetThanhBan.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		}


	}

	public void selectMatban(int id){

		ControllerSound.sound.Amthanh(6);
		Instantiate(effect,this.transform.position,Quaternion.identity);
		// Shows only the chosen entry and hides all others. For example, id 2 with four entries
		// leaves index 2 active and 0, 1 and 3 off; an id outside the array hides every entry.
		for (int i = 0; i < matban.Length; i++) {
			if (id == i) {

				matban [id].SetActive (true);

			} else {
				matban [i].SetActive (false);
			}


		}
	}

	public void Btx(){
		ControllerSound.sound.Amthanh(4);
		ControllerAniTien.tientien.TienCuoi();
		ControllerSound.sound.battiengbecuoi();
		congchua.GetComponent<Animator>().SetTrigger("VoTay");
		Destroy(thanhChonBan.gameObject);
		Invoke("next",1f);
	}
	void next(){
		// Enabling SeLectHoa lets its Start run, which shows its hint and arms its click.
		LoHoa.GetComponent<SeLectHoa>().enabled=true;

	}
}
