/*
 * While an object named MiegNgua stays in this trigger, bot is shown and dem counts physics steps;
 * entering the trigger plays a sound.
 */
using UnityEngine;

public class CsKemTrenBanChai : MonoBehaviour {
	private  int dem;
	public GameObject bot;
	public GameObject banchai;
	public GameObject btthuoc;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("effectxong", typeof (GameObject))as GameObject;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D other) {
		if (other.gameObject.name == "MiegNgua") {
			bot.SetActive (true);
			dem++;
			// dem is never reset, so contact time adds up across separate touches. This runs once,
			// on the 50th step, and next follows one second later.
			if (dem == 50) {
					
					ControllerAniTien.tientien.TienCuoi();
				bot.GetComponent<ParticleSystem> ().loop = false;
				Invoke ("next", 1f);
			}
		}

	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == "MiegNgua") {
			ControllerSound.sound.Amthanh(7);
		}
	}
	void next()
	{
		Destroy (banchai.gameObject);
		btthuoc.GetComponent<NuocTien>().batdau();
		Instantiate (effect, bot.transform.position, Quaternion.identity);

	}
}
