/*
 * On click, reloads the current scene by its build index.
 */
using UnityEngine;

public class BoxFinish_Button_Replay : MonoBehaviour {

    void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
