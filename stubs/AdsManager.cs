// Stand-in for the game's ad and analytics service (ads, Facebook and Unity analytics events,
// more-apps and privacy links, rating dialog): it prints every call. Kept across scenes.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager adsManager;

	// Set by the scene.
	public string moreAppsUrl;
	public string privacyPolicyUrl;

	void Awake()
	{
		adsManager = this;
		DontDestroyOnLoad(gameObject);
	}

	public void showAd()
	{
		Debug.Log("AdsManager: showAd");
	}

	public void showExitMenu()
	{
		Debug.Log("AdsManager: showExitMenu");
	}

	public void showRateUsDialoug()
	{
		Debug.Log("AdsManager: showRateUsDialoug");
	}

	public void recordFBLogs(string eventName, string value)
	{
		Debug.Log("AdsManager: recordFBLogs " + eventName + ", " + value);
	}

	public void recordUnityLogs(string eventName, string key, string value)
	{
		Debug.Log("AdsManager: recordUnityLogs " + eventName + ", " + key + ", " + value);
	}

	public string moreAppsLink()
	{
		Debug.Log("AdsManager: moreAppsLink " + moreAppsUrl);
		return moreAppsUrl;
	}

	public string returnPrivacyLink()
	{
		Debug.Log("AdsManager: returnPrivacyLink " + privacyPolicyUrl);
		return privacyPolicyUrl;
	}
}
