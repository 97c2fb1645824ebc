/*
 * Counts calls to DemVat. On the fifth call it spawns the GanDo prefab at popUpKem and runs
 * xenngag 2 s later. xenngag hides popUpKem's sprite and shrinks it to zero over 0.5 s, and 2 s
 * after that load is activated. The static tatdondo, set in Start, gives other scripts access to
 * this instance.
 */
using UnityEngine;
using System.Collections;

public class BtXdondo : MonoBehaviour {
    public static BtXdondo tatdondo;
    public GameObject popUpKem, load;
    GameObject effect;
    int Count;
    void Start()
    {
        effect = Resources.Load("GanDo", typeof(GameObject)) as GameObject;
        tatdondo = this;
    }
	

	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator tat()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new
Vector3(1, 1, 0), "time", 0.1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(scale());

    }
    IEnumerator scale()
    {
        popUpKem.GetComponent<SpriteRenderer>().enabled = false;
        iTween.ScaleTo(popUpKem.gameObject, iTween.Hash("scale", new
        Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        Invoke("chuyensangthudo", 2f);
    }
    void chuyensangthudo()
    {
        load.SetActive(true);
    }
    public void xenngag()
    {
        StartCoroutine(scale());
    }
   
    public void DemVat()
    {
        Count++;
        // The check tests equality, so only the fifth call starts the finish; calls after that
        // only raise Count.
        if (Count == 5)
        {
            Instantiate(effect, popUpKem.transform.position, Quaternion.identity);
            Invoke("xenngag", 2f);
        }
             
    }
}
