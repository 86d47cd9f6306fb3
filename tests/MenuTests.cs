/*
 * Checks the menu's ad rewards and daily rewards purely through PlayerPrefs values, the active
 * scene, and console output captured while AdsManager.Instance shows ads.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using LanleRex;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void AdsRewardOnlyAWatchedLoadedVideoAndAContinueStartsANewGame()
    {
        Play.Fresh("Menu");
        AdsManager ads = AdsManager.Instance;
        // Console output is captured so that shown interstitials can be counted, and the real
        // writer is restored before any asserts run.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        ads.ShowInterstital();
        Host.Run(1.1f);
        // A second interstitial only 1.1 s after the first must not be shown, since exactly one
        // "Ad shown" line is expected.
        ads.ShowInterstital();
        ads.ShowRewardedWatchAdForLive();
        ads.ShowRewardedWatchAdForCash();
        Console.SetOut(console);
        // Splitting on the message yields one more piece than there are matches.
        Assert.Equal(1, log.ToString().Split("Ad shown: InterstitialAd").Length - 1);
        Assert.Equal(1, PlayerPrefs.GetInt("Live"));
        Assert.Equal(0, PlayerPrefs.GetInt("cash"));
        Assert.True(AdsManager.AdnotavailablePanal);

        Host.Run(1.1f);
        // A video that is not watched to the end must grant no extra Live.
        RewardBasedVideoAd.Instance.WatchedToEnd = false;
        ads.ShowRewardedWatchAdForLive();
        RewardBasedVideoAd.Instance.WatchedToEnd = true;
        Assert.Equal(1, PlayerPrefs.GetInt("Live"));
        Host.Run(1.1f);
        ads.ShowRewardedWatchAdForCash();
        Assert.Equal(500, PlayerPrefs.GetInt("cash"));
        Host.Run(1.1f);
        // This reward must add a Live and switch to Game while keeping the same AdsManager
        // instance.
        ads.ShowRewardedWatchAd();
        Host.Run(0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("Live"));
        Assert.Equal("Game", Host.Scene);
        Assert.NotNull(GameObject.Find("Player"));
        Assert.Same(ads, AdsManager.Instance);
    }

    [Fact]
    public void TheDailyRewardIsGivenOnceADayAndTheNextDayGivesTheNextReward()
    {
        Play.Fresh("Menu");
        DailyRewards daily = Play.Find<DailyRewards>("DailyRewards");
        daily.ClaimPrize();
        // A second claim on the same day must not add a second 100 cash.
        daily.ClaimPrize();
        Assert.Equal(100, PlayerPrefs.GetInt("cash"));
        for (int day = 2; day <= 4; day++)
        {
            // Moving LastClaimDate back one day makes each claim count as a new day, so days 2–4
            // together add 350 cash and one Live.
            PlayerPrefs.SetString("LastClaimDate", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            daily.ClaimPrize();
        }
        Assert.Equal(1, PlayerPrefs.GetInt("Live"));
        Assert.Equal(450, PlayerPrefs.GetInt("cash"));
    }
}
