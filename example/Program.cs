// The start: does Unity's part for the app shell. It builds the first scene and the scenes that
// the shell loads, steps frames, taps as a player would and prints what happens.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static GameObject Obj(string name, float x, bool collider = false)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, 0);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		go.AddComponent<AudioSource>();
		if (collider) go.AddComponent<Collider2D>();
		return go;
	}

	static void Tap(GameObject go)
	{
		Engine.Press(go.transform.position);
		Engine.Step();
		Engine.Release();
		Engine.Step();
	}

	static void Main()
	{
		Debug.quiet = true;
		string image = PolicyServer.BlankImage();
		string first = PolicyServer.Serve("policy.txt", "parents=on|policy=on|case=2|loadtime=3|interval=1|fbnative=native-1|fbinter=inter-1|admobnative=" + image + "|admobinter=promo.first");
		string end = PolicyServer.Serve("policy-end.txt", "whiteapp=more.games|whiteinter=inter-end|open=" + image + "|openinter=promo.end");

		GameObject play = null, next = null;
		Engine.Scene("Home", () =>
		{
			if (GameObject.Find("LoadAdsApp") == null)
			{
				GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
				cam.AddComponent<Camera>();
				UnityEngine.Object.DontDestroyOnLoad(cam);
				GameObject app = new GameObject("LoadAdsApp");
				LoadRemotePolicy policy = app.AddComponent<LoadRemotePolicy>();
				policy.LinkServer = first;
				policy.LinkServerForEnd = end;
				app.AddComponent<LoadXmlImage>();
				app.AddComponent<LoadAdsInApp>();
				app.AddComponent<TestConnect>();
				GameObject sound = new GameObject("ControllerSound");
				ControllerSound s = sound.AddComponent<ControllerSound>();
				s.amthanh = new[] { sound.AddComponent<AudioSource>() };
			}
			Obj("Music", 0).AddComponent<intro>();
			play = Obj("BtPlayGame", 0, true);
			play.AddComponent<BtPlayGame>().be = Obj("be", 5);
		});
		Engine.Scene("Select", () =>
		{
			next = Obj("BtNext", 0);
			next.AddComponent<Button>().onClick.AddListener(next.AddComponent<BtNext>().Click);
			next.GetComponent<BtNext>().nameLoad = "Lv1";
		});
		Engine.Scene("Loading", () =>
		{
			Obj("ImageLoad", 0);
			new GameObject("Canvas");
			new GameObject("Loader").AddComponent<Loading>();
		});
		Engine.Scene("Lv1", () => { });

		Engine.Start("Home");
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		Engine.Run(3.5f);
		LoadRemotePolicy read = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>();
		Console.WriteLine("Policy read: case " + read.caseToUse + ", load time " + read.loadTime + " s, show time " + read.showTime + " s, privacy button " + read.BtPrivacyShow + ", policy " + read.PolicyShow);
		LoadXmlImage promo = read.GetComponent<LoadXmlImage>();
		Console.WriteLine("Promo: " + promo.GooglePlayId + " and " + promo.GooglePlayIdEnd + ", images " + (promo.mySprite != null) + " and " + (promo.mySpriteEnd != null));
		Console.WriteLine("Interstitial asked for: " + MyAdsManager.interstitial.adUnitId + ", more games: " + MyAdsManager.idMoreGame);

		Tap(play);
		Console.WriteLine("Tapped Play");
		Engine.Run(0.5f);
		Console.WriteLine("Scene: " + Application.loadedLevelName);

		next.GetComponent<Button>().Click();
		Console.WriteLine("Chose level " + MyAdsManager.sceneToLaod);
		Engine.Step();
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		Engine.Run(read.loadTime + 0.5f);
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		foreach (Exception e in Engine.errors) Console.WriteLine("Error: " + e.Message);
	}
}
