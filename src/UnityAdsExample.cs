/*
 * Shows a rewarded video ad; when it finishes, writes reward flags to PlayerPrefs and refreshes
 * the menu's donate button through the menuControl found at start.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsExample : MonoBehaviour
{
    public menuControl menuReload;
	// Use this for initialization
	void Start ()
	{
        menuReload = FindObjectOfType<menuControl>();
    }


	public void ShowRewardedAd()
	{
		// If the placement isn't ready the call does nothing and no callback runs.
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				Debug.Log ("The ad was successfully shown.");
				// Only a finished ad grants anything: both save keys, a disabled donate button and
				// the menu's noQuit call.
				PlayerPrefs.SetInt("WingsSave",2);
                PlayerPrefs.SetInt("isDonateSave", 1);
                menuReload.btnDonate.GetComponent<Button>().interactable = false;
                menuReload.noQuit();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}


   
}
