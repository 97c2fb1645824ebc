/*
 * On click, stores tenman in MyAdsManager.sceneToLaod, then loads the Loading scene.
 */
using UnityEngine;

public class BoxFinish_Button_NextScene : MonoBehaviour {
    public GameObject load;
    public string tenman;
    void OnMouseDown()
    {
        MyAdsManager.sceneToLaod = tenman;
        Application.LoadLevel("Loading");
    }
}
