/*
 * Quits the application when this object is clicked.
 */
using UnityEngine;

public class Home_Button_Yes : MonoBehaviour {

    void OnMouseDown()
    {
        Application.Quit();
    }
}
