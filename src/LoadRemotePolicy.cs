/*
 * Downloads two settings strings at startup and spreads their values into this component and into
 * LoadXmlImage and LoadAdsInApp on the LoadAdsApp object. Start fetches LinkServer at once and
 * LinkServerForEnd three seconds later. Each reply is split on '|' into 'key=value' fields, and
 * only the text after the first '=' is used. Loading reads loadTime, showTime and caseToUse from
 * here, which is why the object is kept across scene loads.
 */
using UnityEngine;
using System.Collections;

public class LoadRemotePolicy : MonoBehaviour {

	public string LinkServer;
	public string LinkServerForEnd;
	private string StringDataJson;
	private bool CountTime;
	public int loadTime=5;
    public int showTime=2;
    public int caseToUse=2;
	public enum PolicyControl{Off, On};
	public PolicyControl PolicyShow = PolicyControl.On;
	public enum ParentsControl{Off, On};
	public ParentsControl BtPrivacyShow;
	
	
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (this.gameObject);
		
	}
	   
    void Start () {
        RequestFromServer();
        // The repeating call is cancelled inside its first run, so the second request is made
        // once, at 3 s, whether or not the first has finished.
        InvokeRepeating("delayEndDownload",3,3);

    }

    void delayEndDownload(){
        CancelInvoke();
        RequestFromServer2();
        Debug.Log("DOWNLOAD END");
    }

    public void RequestFromServer2(){
		WWW www = new WWW (LinkServerForEnd);
        StartCoroutine(WaitForRequestData2(www));
	}
	IEnumerator WaitForRequestData2(WWW www)
	{
        yield return www;
        // On a network error nothing is parsed, and earlier values stay as they were.
        if(www.error == null) {
			StringDataJson =www.text;
			ParseDataServerEnd(StringDataJson);
			
        }       	
	}

    void ParseDataServerEnd(string data){
        // Expects at least four fields; for example "a=w|b=x|c=y|d=z" hands z and y to
        // LoadXmlImage and w and x to LoadAdsInApp.
        string[] dataArray = data.Split("|"[0]);
        string[] Ads_Admob_open_Ad=dataArray[2].Split("="[0]);
        string[] Ads_Admob_open_InterstitialAd=dataArray[3].Split("="[0]);

        GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd(Ads_Admob_open_InterstitialAd[1],Ads_Admob_open_Ad[1]);

        string[] AdsWhiteApp_WhiteApp_Ad=dataArray[0].Split("="[0]);
        string[] AdsWhiteApp_WhiteApp_InterstitialAd =dataArray[1].Split("="[0]);
        GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd(AdsWhiteApp_WhiteApp_Ad[1],AdsWhiteApp_WhiteApp_InterstitialAd[1]);       
    }
	
	
	public void RequestFromServer(){
		WWW www = new WWW (LinkServer);
		StartCoroutine(WaitForRequestData(www));
	}
	IEnumerator WaitForRequestData(WWW www)
	{
        yield return www;
        if(www.error == null) {
            StringDataJson =www.text;
			ParseDataServer(StringDataJson);
			
        }       
		
		
		
	}
	void ParseDataServer(string data){
		
		
		// Expects at least nine fields, read by position and not by key.
		string[] dataArray = data.Split("|"[0]);
		
		string[] parents=dataArray[0].Split("="[0]);
		string[] policy=dataArray[1].Split("="[0]);
		
		string Activ="on";   
		
		string[] MyGamesLoadtimeOur=dataArray[3].Split("="[0]);
		string[] MyGamesIntervalTimeOur=dataArray[4].Split("="[0]);
        string[] CaseLoading=dataArray[2].Split("="[0]);

        // A non-numeric value makes int.Parse throw, which ends the parse here, so the later
        // fields keep their earlier values.
        caseToUse=int.Parse(CaseLoading[1]);
		loadTime=int.Parse(MyGamesLoadtimeOur[1]);
		showTime=int.Parse(MyGamesIntervalTimeOur[1]);
		
			
		string[] Ads_Facebook_Native=dataArray[5].Split("="[0]);
		string[] Ads_Facebook_InterstitialAd=dataArray[6].Split("="[0]);
		
		string[] Ads_Admob_Native=dataArray[7].Split("="[0]);
		string[] Ads_Admob_InterstitialAd=dataArray[8].Split("="[0]);
		
        GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer(Ads_Admob_InterstitialAd[1],Ads_Admob_Native[1]);
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer(Ads_Facebook_Native[1],Ads_Facebook_InterstitialAd[1]);
		
		
		// Only the exact text "on" counts as on; "On" or "on " sets the flag Off.
		if(parents[1].Equals(Activ)){
			BtPrivacyShow =ParentsControl.On;
		}else{
			BtPrivacyShow =ParentsControl.Off;
		}
		
		if(policy[1].Equals(Activ)){
			PolicyShow =PolicyControl.On;
		}else{
			PolicyShow =PolicyControl.Off;
		}
		
		
		
		
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
