/*
 * A click target that spawns a star effect on its first tap, hides its hint and bounces the flower
 * bar into place. After that, SelectHoa swaps the flower sprite on Hoa. Btx destroys the bar,
 * plays a random reaction and shows boxbog a second later.
 */
using UnityEngine;

public class SeLectHoa : MonoBehaviour {

	public GameObject hd;
	public GameObject Hoa;
	public GameObject thanhchonHoa;
	public Transform posTarGetthanhChonHoa;

	public Sprite[] anhhoa;
	[SerializeField] GameObject effect;

	public GameObject be;
	public GameObject boxbog;
	// Use this for initialization
	void Start () {
		effect=Resources.Load("Star2",typeof(GameObject)) as GameObject;

		hd.SetActive(true);
		// Enabling the collider here arms OnMouseDown; the first click turns it off again, so the
		// bar slides in only once.
		this.GetComponent<Collider2D>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown(){
		if (this.GetComponent<Collider2D>().enabled) {
			ControllerSound.sound.Amthanh(0);

			Instantiate(effect,this.transform.position,Quaternion.identity);
			this.GetComponent<Collider2D>().enabled=false;
			hd.SetActive(false);
			iTween.MoveTo(thanhchonHoa.gameObject,iTween.Hash("position",posTarGetthanhChonHoa.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));

		}


	}

	public void SelectHoa(int id){
		
		ControllerSound.sound.Amthanh(6);
		Instantiate(effect,Hoa.transform.position,Quaternion.identity);
		// id indexes anhhoa directly, so it must lie between 0 and anhhoa.Length - 1.
		Hoa.GetComponent<SpriteRenderer>().sprite=anhhoa[id];


	}

	public void Btx(){
		ControllerSound.sound.battiengbecuoi();
		ControllerSound.sound.Amthanh(4);
		Destroy(thanhchonHoa.gameObject);
		Invoke("tiep",1f);
		// r runs from 0 to 3 because the int upper bound is exclusive; 0 claps, 1 laughs, 3 calls
		// the ControllerAniTien reaction and 2 gives no reaction.
		int r=Random.Range(0,4);
		if (r==0||r==4) {

			be.GetComponent<Animator>().SetTrigger("VoTay");


		} else if (r == 1) {

			be.GetComponent<Animator>().SetTrigger("Cuoi");


		}else if(r==3){
			ControllerAniTien.tientien.TienCuoi();
		}

	}
	void tiep(){
		boxbog.SetActive(true);

	}
}
