/*
 * Adds each claimed daily prize to a running total kept in PlayerPrefs under the prize's unit
 * string.
 */
using UnityEngine;
using LanleRex;



public class IntegrationDailyRewards : MonoBehaviour {

    void OnEnable()
    {

        // The subscription is removed in OnDisable, so the handler only runs while this component
        // is enabled.
        LanleRex.DailyRewardsCore<DailyRewards>.instance.onClaimPrize += OnClaimPrizeDailyRewards;
    }

    void OnDisable()
    {
        LanleRex.DailyRewardsCore<DailyRewards>.instance.onClaimPrize -= OnClaimPrizeDailyRewards;
    }


    public void OnClaimPrizeDailyRewards(int day)
    {
         // store coins and Diamond into PlayerPrefs
         Reward prize = DailyRewards.instance.GetReward(day);
         print(prize.unit);
         print(prize.reward);
         // A missing key reads as 0, so a stored 50 plus a reward of 10 saves 60.
         int amount = PlayerPrefs.GetInt(prize.unit); 
         amount = amount + prize.reward; 
         PlayerPrefs.SetInt(prize.unit, amount);
         PlayerPrefs.Save(); 


    }
}
