/*
 * Drives a drag-to-target step. On start the menu bounces in, and after 0.5 s the draggable object
 * is armed. Dragging hides the menu, and releasing sends the object back to where the drag began.
 * Touching the object named ObjCacDaoRia finishes the step: it reveals img2 and every daoria
 * entry, plays a random reaction and enables BtChonNen a second later.
 */
using UnityEngine;
using System.Collections;

public class DaoKeoban : MonoBehaviour{

	public GameObject menu;

	public GameObject hd;
	public GameObject hd2;
	public GameObject img2;

	public GameObject be;

	public GameObject btNen;

	public Transform posTarGetMenu;
	public Transform posStarMenu;


	private Vector3 posStart;

	private Vector2 offset;
	public bool keo;

	[SerializeField] GameObject effect;
	public GameObject[] daoria;

	private Transform cha;
	// Use this for initialization
	void Start () {
		effect=Resources.Load("Star2",typeof(GameObject)) as GameObject;

		iTween.MoveTo(menu.gameObject,iTween.Hash("position",posTarGetMenu.position,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine(chay());

	}
	IEnumerator chay(){

		yield return new WaitForSeconds(0.5f);
		if (hd!=null) {

			hd.SetActive(true);

		}
		// The collider and Animator switch on only after the menu has arrived, so OnMouseDown,
		// which checks the collider, ignores clicks during the intro.
		this.GetComponent<Collider2D>().enabled=true;
		this.GetComponent<Animator>().enabled=true;


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (this.GetComponent<Collider2D>().enabled) {

			ControllerSound.sound.Amthanh(0);
			this.GetComponent<SpriteRenderer>().sortingOrder=30;
			if (hd!=null) {

				hd.SetActive(false);

			}
			if (hd2!=null) {

				hd2.SetActive(true);

			}

			posStart = this.transform.position;

			// cha is never assigned in this class, so this detaches the object to the scene root
			// while keeping its world position.
			this.gameObject.transform.SetParent(cha);

			keo = true;
			// offset keeps the grab point under the cursor. For example, an object at (2,1)
			// clicked at (1.5,1) gives offset (0.5,0), and OnMouseDrag adds it back to each cursor
			// position.
			offset = transform.position-Camera.main.ScreenToWorldPoint(Input.mousePosition);
			menu.SetActive(false);
		}



	}
		
	void OnMouseDrag(){
		if (keo) {
			Vector2 mousePos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position=new Vector2(mousePos.x,mousePos.y)+offset;

		}


	}
	void OnMouseUp(){
		if (keo) {

			if (hd2!=null) {

				hd2.SetActive(false);

			}

			keo=false;
		menu.SetActive(true);
			// The collider stays off for the 0.3 s return tween; BatBox turns it back on and
			// resets sortingOrder to 24.
			this.GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(3);
			iTween.RotateTo(transform.gameObject ,iTween.Hash("rotation",new Vector3(0,0,0),"time",0.3f,"easetype",iTween.EaseType.linear) );
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear) );
			StartCoroutine(BatBox());

		}

	
	}

	IEnumerator BatBox(){

		yield return new WaitForSeconds(0.3f);
		this.GetComponent<SpriteRenderer>().sortingOrder=24;
		if (hd!=null) {

			hd.SetActive(true);

		}
		this.GetComponent<Collider2D>().enabled=true;


	}


	void OnTriggerEnter2D(Collider2D other){
		// Matches by object name, so renaming that target in the scene stops this from firing.
		if (other.gameObject.name== "ObjCacDaoRia") {

			ControllerSound.sound.Amthanh(1);

			Destroy(hd2.gameObject);

			menu.transform.position=new Vector2(posStarMenu.position.x,posStarMenu.position.y);

			menu.SetActive(true);

			other.GetComponent<Collider2D>().enabled=false;

			Instantiate(effect,other.transform.position,Quaternion.identity);
			img2.SetActive(true);
			for (int i = 0; i < daoria.Length; i++) {
				daoria[i].SetActive(true);

			}

			// Clearing keo means the pending OnMouseUp skips its return tween and menu handling.
			this.GetComponent<DaoKeoban>().keo=false;
			this.GetComponent<Collider2D>().enabled=false;
			this.GetComponent<SpriteRenderer>().enabled=false;


			// Random.Range with ints excludes the upper bound, so r is 0 to 3: 0 plays the clap
			// trigger, 1 plays the laugh trigger, 3 calls the ControllerAniTien reaction and 2
			// plays nothing.
			int r=Random.Range(0,4);
			if (r==0||r==4) {

				be.GetComponent<Animator>().SetTrigger("VoTay");


			} else if (r == 1) {

				be.GetComponent<Animator>().SetTrigger("Cuoi");


			}else if(r==3){
				ControllerAniTien.tientien.TienCuoi();
			}
			// next runs after one second; it enables BtChonNen and then destroys this object.
			Invoke("next",1f);
		}



	}
	void next(){
		btNen.GetComponent<BtChonNen>().enabled=true;
		Destroy(this.gameObject);

	}

}
