using UnityEngine;
using System.Collections;

public class PanelFinish : MonoBehaviour {
    public GameObject sao1, sao2, sao3;
    public int mokhoa;
    public int dieukien;
    void Start()
    {
        // Saves mokhoa only while it is below dieukien and above the stored progress; otherwise
        // stored progress stays unchanged.
        if (mokhoa < dieukien && mokhoa > PlayerPrefs.GetInt("idlv"))
        {
            PlayerPrefs.SetInt("idlv", mokhoa);
            PlayerPrefs.Save();
        }
        StartCoroutine(DelayTime());
    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);
        sao1.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        sao2.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // Range(0,5) yields 0–4, so the third star shows on 2, 3 or 4: a 3-in-5 chance.
        int rad = Random.Range(0,5);
        if (rad >= 2)
        {
            sao3.SetActive(true);
        }
    }
	
}
