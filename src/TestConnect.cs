using UnityEngine;
using System.Collections;

/// <summary>
/// On the LoadAdsApp object: Connected tells whether the policy source of LoadRemotePolicy answered.
/// </summary>
public class TestConnect : MonoBehaviour {

	public bool Connected;

	void Start () {
		InternetConnect ();
	}

	/// <summary>
	/// Asks the policy source again and gives the last answer known.
	/// </summary>
	public bool InternetConnect(){
		StartCoroutine (kiemtra (new WWW (GetComponent<LoadRemotePolicy> ().LinkServer)));
		return Connected;
	}

	IEnumerator kiemtra(WWW www){
		yield return www;
		Connected = www.error == null;
	}
}
