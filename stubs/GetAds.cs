// Stand-in for the ad service and its remote settings (GetAds): no ads are shown here. A rewarded
// video counts as watched and its reward is raised through onRewarded; each ad is printed.
using System;
using UnityEngine;

namespace GetAds
{
    public class AdsService
    {
        public const string CONTINUE_REWARD = "ContinueReward";
        public const string COINS_REWARD = "CoinsReward";

        static AdsService s_instance;

        public int intercount;

        // Raised with the placement when its rewarded video has been watched.
        public event Action<string> onRewarded;

        public static AdsService SharedInstance()
        {
            if (s_instance == null)
                s_instance = new AdsService();
            return s_instance;
        }

        public bool IsInternetConnected()
        {
            return Application.internetReachability != NetworkReachability.NotReachable;
        }

        public bool PlayVideoWithBackup(string placement, bool backup)
        {
            Debug.Log("[Ads] rewarded video played: " + placement);
            if (onRewarded != null)
                onRewarded(placement);
            return true;
        }

        public void ShowInterstitialWithBackup(string placement, Action onClosed)
        {
            Debug.Log("[Ads] interstitial shown: " + placement);
            if (onClosed != null)
                onClosed();
        }

        public void DestroyBanner()
        {
            Debug.Log("[Ads] banner removed");
        }

        public void StoreLoad()
        {
            Debug.Log("[Ads] store busy indicator shown");
        }

        public void StoreStopLoad()
        {
            Debug.Log("[Ads] store busy indicator hidden");
        }
    }

    // The ad server's remote settings.
    public class AdHTTPService
    {
        static AdHTTPService s_instance;

        public bool autoPopup;
        public bool reviewButton = true;

        public static AdHTTPService SharedInstance()
        {
            if (s_instance == null)
                s_instance = new AdHTTPService();
            return s_instance;
        }

        public bool canShowAutoPopup() { return autoPopup; }

        public bool canShowReviewButton() { return reviewButton; }
    }
}
