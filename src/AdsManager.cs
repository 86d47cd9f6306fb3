/*
 * Loads and shows AdMob interstitial and rewarded-video ads from one object that is kept alive
 * across scene loads, and turns a finished rewarded video into lives or cash saved in PlayerPrefs.
 * Awake initializes the SDK and starts loading both ads. The close and failed-to-load handlers
 * then request a fresh ad so that one is ready next time. Each ShowRewarded method checks
 * IsLoaded, stores the reward method to run in reward, then shows the video. If no video is
 * loaded, it only sets AdnotavailablePanal for other code to read. The rewarded handler runs the
 * stored reward once and then clears it.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Persists across scene loads.
/// </summary>
public class AdsManager : MonoBehaviour
{

    public static AdsManager Instance;

    InterstitialAd interstitial;
    RewardBasedVideoAd rewardBasedVideo;

    public static bool Is_Live_Button;
    /// <summary>
    /// Raised when a rewarded video is asked for but none is loaded; it is reset to false only in
    /// Awake.
    /// </summary>
    public static bool AdnotavailablePanal;
    /// <summary>
    /// The reward of the rewarded video this manager shows, given once, when it is watched to its end.
    /// </summary>
    Action reward;


    void Awake()
    {
        Instance = this;
        AdnotavailablePanal = false;
        DontDestroyOnLoad(gameObject);
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);
        // Must be assigned before RequestRewardBasedVideo, because that method calls LoadAd on it.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        RequestRewardBasedVideo();
        RequestInterstitial();

        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }

    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        RequestRewardBasedVideo();
    }

    private void HandleRewardBasedVideoClosed(object sender, EventArgs e)
    {
        RequestRewardBasedVideo();
    }

    private void HandleRewardBasedVideoRewarded(object sender, Reward e)
    {
        if (reward != null) reward();
        // Cleared so that a later rewarded event with no new Show gives nothing.
        reward = null;
    }

    public void GiveRewardForMain()
    {
        if (Is_Live_Button)
        {
            Debug.Log("Live");
            // GetInt returns 0 for a missing key, so the first life saved is 1; in the cash branch
            // a value of 1200 becomes 1700.
            PlayerPrefs.SetInt("Live", PlayerPrefs.GetInt("Live") + 1);
            Is_Live_Button = false;
        }
        else
        {
            Debug.Log("Cash");
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 500);
        }
    }

    public void GiveRewardForGamePaly()
    {
        Debug.Log("i am in");
        PlayerPrefs.SetInt("Live", PlayerPrefs.GetInt("Live") + 1);
        Application.LoadLevel("Loading");
    }
    // Use this for initialization
    void Start()
    {
        ShowInterstital();
    }


    private void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
            AdRequest request = new AdRequest.Builder().Build();
            rewardBasedVideo.LoadAd(request, adUnitId);
    }
    public void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
        // The handler is attached to each new InterstitialAd, so every closed ad triggers a fresh
        // load.
        interstitial.OnAdClosed += HandleOnAdClosed;
    }

    private void HandleOnAdClosed(object sender, EventArgs e)
    {
        RequestInterstitial();
    }

    public void ShowInterstital()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            // If the ad requested in Awake has not finished loading when Start runs, a new one is
            // requested instead of showing anything.
            RequestInterstitial();
        }
    }

    public void ShowRewardedWatchAd()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            reward = GiveRewardForGamePaly;
            rewardBasedVideo.Show();
        }
        else
        {
            AdnotavailablePanal = true;
        }
    }

    public void ShowRewardedWatchAdForLive()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            // Read by GiveRewardForMain when the video is watched, so it gives a life rather than cash.
            Is_Live_Button = true;
            reward = GiveRewardForMain;
            rewardBasedVideo.Show();
        }
        else {
            AdnotavailablePanal = true;
        }
    }

    public void ShowRewardedWatchAdForCash()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            Is_Live_Button = false;
            reward = GiveRewardForMain;
            rewardBasedVideo.Show();
        }
        else {
            AdnotavailablePanal = true;
        }
    }


    public void RestartScene()
    {
        Application.LoadLevel("Loading");
    }
}
