/*
 * Loads the scene named Select when this object is clicked.
 */
using UnityEngine;

public class BoxFinish_Button_Map : MonoBehaviour {

    void OnMouseDown()
    {
        Application.LoadLevel("Select");
    }
}
