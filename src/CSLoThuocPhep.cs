/*
 * Plays a scripted sequence around this object. Start loads two prefabs from Resources and runs
 * batdau, which scales the object in, opens it through the animator and then enables the
 * colliders. When an object named "muoiNgoay" enters its trigger, input is locked and that object
 * is tweened onto posmuong. tiep then runs a fixed timeline that fills, closes, enlarges and
 * finally flies this object into tien, ending with ketthuc shown.
 */
using UnityEngine;
using System.Collections;

public class CSLoThuocPhep : MonoBehaviour {
public GameObject muoiNgoayThuoc;
public GameObject posmuong;
public GameObject effectnuoc;
public GameObject nuoctronglo;
public GameObject popupphathuoc;
public GameObject quangsang;
public GameObject tien;
public GameObject ketthuc;

/// <summary>
/// Loaded in Start from the Resources paths "Star2" and "effectxong". tiep instantiates both, so
/// they must be loaded before the trigger fires.
/// </summary>
private GameObject effect;
private GameObject effect2;

	// Use this for initialization
	void Start () {
	effect=Resources.Load("Star2", typeof(GameObject)) as GameObject;
		effect2=Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	StartCoroutine(batdau());
	}

	/// <summary>
	/// Timeline after Start: at 0.5 s the animator is enabled, at 1.0 s "Mo" is triggered, and at
	/// 2.5 s both colliders accept input.
	/// </summary>
	IEnumerator batdau(){
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.5f);
		GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		GetComponent<Animator>().SetTrigger("Mo");
		yield return new WaitForSeconds(1.5f);
		GetComponent<Collider2D>().enabled=true;
		muoiNgoayThuoc.GetComponent<Collider2D>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		// The match is by exact GameObject name. Disabling both colliders straight away keeps a
		// second entry from starting tiep again.
		if(other.gameObject.name=="muoiNgoay"){
			GetComponent<Collider2D>().enabled=false;
			other.GetComponent<Collider2D>().enabled=false;
			other.GetComponent<MuongNgoayThuoc>().keokeo=false;
			

			// The move and rotate both take 0.5 s, matching the first wait in tiep.
			iTween.MoveTo(other.gameObject, iTween.Hash("position", posmuong.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(other.gameObject, iTween.Hash("rotation", new Vector3(0f,0f,25.37f) ,"time",0.5f ,"easetype",iTween.EaseType.linear));
			StartCoroutine(tiep());

		}
	}


	/// <summary>
	/// Cumulative times: 0.5 s fill starts; 1.5 s effect, muoiNgoayThuoc destroyed and "dong"; 3.0
	/// s "macdinh", popup destroyed and move to origin at scale 1.5; 3.7 s quangsang; 4.7 s
	/// effect2; 6.7 s fly to tien; 7.2 s TienCuoi; 10.2 s ketthuc.
	/// </summary>
	IEnumerator tiep(){
		yield return new WaitForSeconds(0.5f);
		effectnuoc.SetActive(true);
		iTween.ScaleTo(nuoctronglo.gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		Instantiate(effect, transform.position, Quaternion.identity);
		Destroy(muoiNgoayThuoc.gameObject);
		GetComponent<Animator>().SetTrigger("dong");
		yield return new WaitForSeconds(1.5f);
		GetComponent<Animator>().SetTrigger("macdinh");
		Destroy(popupphathuoc.gameObject);
		iTween.MoveTo(transform.gameObject, iTween.Hash("position", new Vector3(0f,0f,0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(1.5f,1.5f,0f),"time",0.5f,"easetype",iTween.EaseType.linear));
		// Waiting 0.7 s rather than 0.5 s means the 0.5 s move and scale have finished before
		// quangsang appears.
		yield return new WaitForSeconds(0.7f);
		quangsang.SetActive(true);
		yield return new WaitForSeconds(1f);
		Instantiate(effect2, transform.position, Quaternion.identity);
		quangsang.SetActive(true);
		yield return new WaitForSeconds(2f);
		 GetComponent<Animator>().enabled=false;
		 Destroy(quangsang.gameObject);
		 iTween.MoveTo(transform.gameObject, iTween.Hash("position",tien.transform.position , "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(transform.gameObject, iTween.Hash("rotation", new Vector3(0f,0f,720f) ,"time",0.5f ,"easetype",iTween.EaseType.linear));
		// Shrinking to zero while moving makes the object vanish as it reaches tien's position.
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		ControllerAniTien.tientien.TienCuoi();
		yield return new WaitForSeconds(3f);
		ketthuc.SetActive(true);

	}


	}
