// Stand-in for the Google Mobile Ads SDK (not its code): there is no ad network, so an ad is filled one second
// of game time after it is asked for, and it closes as soon as it is shown. A rewarded video counts as watched
// to its end unless a test says the viewer closes it early.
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
            Watched();
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }

        protected virtual void Watched()
        {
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
        public event EventHandler<Reward> OnAdRewarded;
        public bool WatchedToEnd = true;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Request();
        }

        protected override void Watched()
        {
            if (WatchedToEnd && OnAdRewarded != null) OnAdRewarded(this, new Reward());
        }
    }

    public class Reward : EventArgs
    {
    }
}
