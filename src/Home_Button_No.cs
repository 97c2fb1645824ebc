/*
 * On click, restores normal time scale and destroys boxExit.
 */
using UnityEngine;

public class Home_Button_No : MonoBehaviour {
    public GameObject boxExit;
    void OnMouseDown()
    {
        Time.timeScale = 1;
        Destroy(boxExit);
    }
}
