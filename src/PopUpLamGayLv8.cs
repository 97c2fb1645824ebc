/*
 * Runs an intro when it starts. menu tweens to posMenu while scaleNgoc plays two sounds and then
 * pops the first five ngoc objects in one after another with a bounce. KeoCacNgocVaoGay is
 * switched on for every entry only after that, so none can be used before the intro ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopUpLamGayLv8 : MonoBehaviour
{
    public GameObject[] ngoc;
    public GameObject menu;
    public Transform posMenu;
	// Use this for initialization
	void Start () {
        iTween.MoveTo(menu.gameObject, iTween.Hash("position", posMenu.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
        StartCoroutine(scaleNgoc());
    }

    IEnumerator scaleNgoc()
    {
        yield return new WaitForSeconds(0.1f);
        ControllerSound.sound.Amthanh(2);
        yield return new WaitForSeconds(0.4f);
		ControllerSound.sound.Amthanh(3);
        // ngoc needs at least five entries, since indices 0 to 4 are used directly. Each pop lasts
        // 0.2 s, matching the wait after it, so they appear one after another.
        iTween.ScaleTo(ngoc[0].gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.2f);
		ControllerSound.sound.Amthanh(3);
        iTween.ScaleTo(ngoc[1].gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.2f);
		ControllerSound.sound.Amthanh(3);
        iTween.ScaleTo(ngoc[2].gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.2f);
		ControllerSound.sound.Amthanh(3);
        iTween.ScaleTo(ngoc[3].gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.2f);
		ControllerSound.sound.Amthanh(3);
        iTween.ScaleTo(ngoc[4].gameObject, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce));
        // The waits total 0.1+0.4+4×0.2+0.5 = 1.8 s from Start until the components are enabled.
        yield return new WaitForSeconds(0.5f);
        // The loop covers the whole array, so any entries past index 4 are enabled without ever
        // being scaled in.
        for(int i = 0; i < ngoc.Length; i++)
        {
            ngoc[i].GetComponent<KeoCacNgocVaoGay>().enabled = true;
        }

    }
	// Update is called once per frame
	void Update () {
		
	}
}
