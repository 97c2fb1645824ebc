/*
 * Runs the loading screen between scenes, may show an interstitial ad, and then loads the scene
 * named in MyAdsManager.sceneToLaod. Start copies loadTime, showTime and caseToUse from
 * LoadRemotePolicy and picks one of three flows. Case 1 shows the ad first and then counts, case 2
 * counts and tries the ad once showTime is reached, and case 3 tries the ad and leaves at once. An
 * ad is tried only while fewer than four have been shown and one is loaded. Any other case value
 * starts no flow, so the screen stays.
 */
using UnityEngine;
public class Loading : MonoBehaviour {
    GameObject canvasPause;
    int loadTime=5;
    int showTime=2;
    int caseToUse=2;
    /// <summary>
    /// Set to -1 in cases 2 and 3 so that docase2's immediate doLoadingCount call brings it to 0.
    /// </summary>
    int timeSpend=-1;
    // Use this for initialization
    void Start () {
		MyAdsManager.HideBanner();
		
        loadTime=GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().loadTime;
        showTime=GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().showTime;
        caseToUse=GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().caseToUse;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled=false;

        switch(caseToUse){
            case 1: timeSpend=0;
                    docase1();
                    break;
            case 2: timeSpend=-1;
                    docase2();
                    break;
            case 3: timeSpend=-1;
                    docase3();
                    break;         
        }
        
	}

    void loadingCase(){
        timeSpend++;
        Debug.Log("timer "+timeSpend);
        if(timeSpend>=loadTime){ 
            CancelInvoke(); 
            Next();           
        }
    }

    public void startCaseone(){
        // canvasPause is assigned only in docase1, so this must run after it.
        canvasPause.SetActive(true);
        // Spreads the animation over the load time; for example, loadTime 5 gives speed 0.4.
        float animationShow=2f/loadTime;
        Debug.Log("animationShow "+animationShow);
        GameObject.Find("ImageLoad").GetComponent<Animator>().speed=animationShow;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled=true;
        // timeSpend starts at 0 here, so with loadTime 5 Next runs on the fifth tick, about 5 s
        // later.
        InvokeRepeating("loadingCase",1f,1f);
    }


    void docase1(){       
        
            canvasPause=GameObject.Find("Canvas");
            canvasPause.SetActive(false);

            if(MyAdsManager.GetNumAdsShow()<4){
                Debug.Log("MyAdsManager.interstitial.IsLoaded()  " +MyAdsManager.interstitial.IsLoaded());
                if(MyAdsManager.interstitial.IsLoaded()){
                    // Counting starts 0.5 s after the ad is requested, not at once.
                    Invoke("startCaseone",0.5f);
                    MyAdsManager.ShowInterStitial();
                }else{
                    startCaseone();
                }               
            }else{
                startCaseone();
            } 
    }

    void docase2(){     
        float animationShow=2f/loadTime;
        GameObject.Find("ImageLoad").GetComponent<Animator>().speed=animationShow;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled=true;
        doLoadingCount();  
         
        if (loadTime==0){
            if(MyAdsManager.GetNumAdsShow()<4){
                if(MyAdsManager.interstitial.IsLoaded()){
                    CancelInvoke();
                    MyAdsManager.ShowInterStitial();                
                }
                else{
                    Next(); 
                } 
            }else{
                Next(); 
            }           
        }else{
            // With loadTime 5 and showTime 2: the immediate call makes timeSpend 0, the tick at 2
            // s tries the ad, and if no ad is ready the tick at 5 s calls Next.
            InvokeRepeating("doLoadingCount",1f,1f); 
        }
    }

    void docase3(){            
        GameObject.Find("Canvas").SetActive(false);        
        if(MyAdsManager.GetNumAdsShow()<4){
            if(MyAdsManager.interstitial.IsLoaded()){                
                MyAdsManager.ShowInterStitial();
            }else{
            }            
        }else{
        }
        // Runs whether or not an ad was shown.
        Next(); 
    }

    void ShowInterStitial(){
        if(MyAdsManager.GetNumAdsShow()<4){
            if(MyAdsManager.interstitial.IsLoaded()){
                // Stops further ticks so that Next is not called again; the ad is requested in the
                // same call, after the scene load.
                CancelInvoke();
                Next(); 
                MyAdsManager.ShowInterStitial();
            }
        }
       
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    void doLoadingCount(){  

        timeSpend++;

        if(timeSpend>=loadTime){      
            Debug.Log("Done Loading");      
            CancelInvoke();           
            Next();
        }  

        if(timeSpend>=showTime){                 
            ShowInterStitial();
        }            
    }

   public void Next(){
       Application.LoadLevel(MyAdsManager.sceneToLaod);
   }

    void OnDestroy(){

    }

}
