/*
 * Plays the scene intro, then moves the menu bar out of the way and back while tools are used.
 * Start publishes this instance in the static menu field; the tool scripts call vaoMenu through it
 * on a grab and raMenu on a release. bayraxog runs the timeline: tienRang flies in for 3 s and
 * then talks for 5 s. At 8 s the bar slides to posTarGet. At 9 s the dayleo sprites move up to
 * order 8 and the scissors are armed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsRaVaoMenu : MonoBehaviour
{
    /// <summary>
    /// Set only in Start, so callers must run after this object has started.
    /// </summary>
    public static CsRaVaoMenu menu;
    public GameObject tienRang;
    public GameObject keocat;
    public Transform posStartTien;
    public Transform posTarGet;
    public Transform posStartmenu;
    public GameObject[] dayleo;
    // Use this for initialization
    void Start()
    {
        menu = this;
        tienRang.GetComponent<Animator>().SetTrigger("bay");
        iTween.MoveTo(tienRang.gameObject, iTween.Hash("position", posStartTien.position, "time", 3f, "easetype", iTween.EaseType.linear));
        StartCoroutine(bayraxog());
    }
    IEnumerator bayraxog()
    {
        yield return new WaitForSeconds(3.0f);
        tienRang.GetComponent<Animator>().SetTrigger("noi");
        tienRang.GetComponent<AudioSource>().enabled = true;
        yield return new WaitForSeconds(5.0f);

        tienRang.GetComponent<Animator>().SetTrigger("macdinh");
        ControllerSound.sound.Amthanh(3);

        // posTarGet is also the target of raMenu, so the bar ends the intro where a tool release
        // puts it back.
        iTween.MoveTo(gameObject, iTween.Hash("position", posTarGet.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        for (int i = 0; i < dayleo.Length; i++)
        {
            dayleo[i].GetComponent<SpriteRenderer>().sortingOrder = 8;
        }
        keocat.GetComponent<KeoCat>().batdaugame();

    }
    // Update is called once per frame
    void Update()
    {

    }
    public void raMenu()
    {
        ControllerSound.sound.Amthanh(2);
        // The 0.1 s slide finishes well inside the 0.3 s wait that the tools use before flying
        // home.
        iTween.MoveTo(gameObject, iTween.Hash("position", posTarGet.position, "time", 0.1f, "easetype", iTween.EaseType.linear));
    }
    public void vaoMenu()
    {
        ControllerSound.sound.Amthanh(1);
        iTween.MoveTo(gameObject, iTween.Hash("position", posStartmenu.position, "time", 0.1f, "easetype", iTween.EaseType.linear));
    }
}
