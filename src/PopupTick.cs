/*
 * Shows the tick objects in order, 0.4 seconds apart, then activates finishObj and hides itself;
 * with three ticks they appear at 0, 0.4 and 0.8 seconds, and finishObj at 1.7.
 */
using UnityEngine;
using System.Collections;

public class PopupTick : MonoBehaviour {
    public GameObject finishObj;
	public GameObject[] tick;
	// Use this for initialization
	void Start () {
		ShowTick();
	}
	void ShowTick()
	{
		float _timetemp = 0;
		for (int i = 0; i < tick.Length; i++)
		{
			StartCoroutine(_wait(_timetemp, tick[i]));
			_timetemp += 0.4F;
		}
		StartCoroutine(_showComplete());
	}
	IEnumerator _wait(float time, GameObject obj)
	{
		yield return new WaitForSeconds(time);
		obj.SetActive(true);
	}
	IEnumerator _showComplete()
	{
		// Waiting 0.5 seconds per tick always outlasts the last tick's 0.4 second slot, so every
		// tick shows before deactivation stops these coroutines.
		yield return new WaitForSeconds(0.5F * tick.Length);
        yield return new WaitForSeconds(0.2f);
        finishObj.SetActive(true);
		gameObject.SetActive(false);
	}
}
