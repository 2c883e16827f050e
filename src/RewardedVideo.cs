/*
 * Offers a rewarded Unity Ads video. Start takes the button from this object if none is assigned,
 * shows the AdMob banner and, where supported, initializes Unity Ads with gameId in test mode.
 * Update keeps the button clickable only while the placement is ready. ShowRewardAd plays the
 * placement with AdCallbackHandler as its result callback, which grants 1000 cash on Finished,
 * logs Skipped, and opens the unavailable dialog on Failed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Assets.Source.DataControl.Profile;


public class RewardedVideo : MonoBehaviour
{
    public Button watchAd_Button;
    public string placementId = "rewardedVideo";
    public string gameId;

    public GameObject vidoeAdNotAvialableDialog;
    void Start()
    {
        // Set interactivity to be dependent on the Placement’s status:
        if (!watchAd_Button && GetComponent<Button>())
            watchAd_Button = GetComponent<Button>();
         AdmobController.instance.ShowBanner();

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(gameId, true);
        }
    }

    void Update()
    {
        // Check if UnityAds ready before calling Show method:
        if (watchAd_Button)
            watchAd_Button.interactable = Advertisement.IsReady(placementId);
    }

    public void ShowAd(string zone = "rewardedVideo")
    {
    }

    private void AdCallbackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                ProfileDataContainer.instance.addUserCash(1000);
                Debug.Log("Ad Finished. Rewarding player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                vidoeAdNotAvialableDialog.SetActive(true);
                Debug.Log("Ad failed");
                break;
        }
    }

    public void ShowRewardAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackHandler;
        // Readiness is checked again here because Update only refreshes the button once per frame;
        // when the ad is not ready, nothing plays and no callback fires.
        if (Advertisement.IsReady(placementId))
        {
            Advertisement.Show(placementId, options);
        }
    }
}
