/*
 * Shows a promotional sprite loaded by LoadXmlImage on the LoadAdsApp object, using the first or
 * end set by isFirst. Awake hides this object when TestConnect reports no connection or when the
 * chosen sprite or store id is missing. gotoLink destroys the object and opens the store page for
 * the chosen id.
 */
using UnityEngine;
using GoogleMobileAd;

public class XmlImage : MonoBehaviour
{
	public SpriteRenderer myXmlImage;
	LoadXmlImage loadXmlImage;
	TestConnect Testconnect;
	public bool isFirst;
	
	void Awake()
	{
		if (isFirst)
		{
			// Throws if no LoadAdsApp object with both components exists when this Awake runs.
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			if (!Testconnect.InternetConnect() || !Testconnect.Connected)
			{
				// SetActive(false) doesn't end Awake, so the Connected block below can still
				// assign a sprite to the now inactive object.
				gameObject.SetActive(false);
			}
			if (Testconnect.Connected)
			{
				// string == handles null, so both empty and null ids hide the image.
				if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null)
				{
					gameObject.SetActive(false);
				}
				else
				{
					myXmlImage.sprite = loadXmlImage.mySprite;
				}
			}
		}
		else
		{
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			if (!Testconnect.InternetConnect() || !Testconnect.Connected)
			{
				gameObject.SetActive(false);
			}
			if (Testconnect.Connected)
			{
				if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null)
				{
					gameObject.SetActive(false);
				}
				else
				{
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
				}
			}
		}
	}
	void gotoLink()
	{
		if (isFirst)
		{
			if (loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null)
			{
				Destroy(gameObject);
				Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayId);
			}
		}
		else
		{
			if (loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null)
			{
				Destroy(gameObject);
				Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
		}
	}
	void DestroyXmlImage()
	{
		Destroy(gameObject);
	}
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
}
