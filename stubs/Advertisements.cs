// Stand-in for the ad services: Unity Ads (UnityEngine.Advertisements) and the AdMob controller. No
// network and no ads: an ad is ready once the service is initialized, and Show answers at once.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported = true;
        public static bool isInitialized;
        /// <summary>What Show hands the callback: the ad played to its end, unless a test sets Skipped or Failed.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode) { isInitialized = true; }

        public static bool IsReady(string placementId) { return isInitialized; }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Ad " + placementId + ": " + result);
            options.resultCallback(result);
        }
    }
}

/// <summary>Prints what it would show.</summary>
public class AdmobController
{
    public static readonly AdmobController instance = new AdmobController();

    public void ShowBanner() { Debug.Log("Admob banner"); }

    public void ShowInterstitial(bool showNow) { Debug.Log("Admob interstitial"); }
}
