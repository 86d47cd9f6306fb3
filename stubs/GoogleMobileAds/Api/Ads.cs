// Stand-in for the Google Mobile Ads SDK (not its code): there is no ad network, so an ad is filled one second
// of game time after it is asked for, and as nobody watches it, it closes as soon as it is shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("Ads initialized for " + appId);
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class Ad
    {
        protected string adUnitId;
        float filledAt = float.MaxValue;
        public event EventHandler<EventArgs> OnAdClosed;

        protected void Request()
        {
            filledAt = Time.time + 1;
        }

        public bool IsLoaded()
        {
            return Time.time >= filledAt;
        }

        public void Show()
        {
            if (!IsLoaded()) return;
            Debug.Log("Ad shown: " + GetType().Name + " " + adUnitId);
            filledAt = float.MaxValue;
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Request();
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        // No network, so no load fails.
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Request();
        }
    }
}
