/*
 * A trigger zone that fades an object named "tocxu" while it overlaps the zone. Entering and
 * leaving switch that object's AudioSource on and off, and each also spawns soitocroi. When the
 * alpha reaches zero, the object is removed, an effect and TienCuoi play, and next destroys Luoc
 * and shows thanhmenu2 1 s later.
 */
using UnityEngine;

public class boxChaiToc : MonoBehaviour {


public GameObject Luoc;
public GameObject hdchai;
public GameObject thanhmenu2;
public GameObject soitocroi;
private GameObject effect;

	// Use this for initialization
	void Start () {
	effect=Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.name=="tocxu"){

			// Alpha drops by 0.01 per stay callback, so starting from 1.0 the object disappears
			// after about 100 callbacks spent inside.
			Color c= other.GetComponent<SpriteRenderer>().color;
			c.a-=0.01f;
			other.GetComponent<SpriteRenderer>().color=c;
			if(c.a <=0){
				Destroy(hdchai.gameObject);
				Invoke("next", 1f);
				Destroy(other.gameObject);
				// other.transform can still be read here, because Destroy only takes effect at the
				// end of the frame.
				Instantiate(effect, other.transform.position, Quaternion.identity);
				ControllerAniTien.tientien.TienCuoi();

			}
		}
		
	}

	void next(){
		Destroy(Luoc.gameObject);
		thanhmenu2.SetActive(true);
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name=="tocxu"){
			other.GetComponent<AudioSource>().enabled=true	;
			Instantiate(soitocroi, transform.position, Quaternion.identity);
		}
	}

	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject.name=="tocxu"){
			other.GetComponent<AudioSource>().enabled=false	;
			Instantiate(soitocroi, transform.position, Quaternion.identity);
		}
	}


}
