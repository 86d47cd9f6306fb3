using System;
using System.Collections.Generic;
using UnityEngine;

namespace LanleRex
{
    public class DailyRewards : DailyRewardsCore<DailyRewards>
    {
        public List<Reward> rewards;

        /// <summary>
        /// Day 1 is the first reward.
        /// </summary>
        public Reward GetReward(int day)
        {
            return rewards[day - 1];
        }

        /// <summary>
        /// Once a calendar day: the day after the last claimed one, back to 1 after the last.
        /// </summary>
        public void ClaimPrize()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            if (PlayerPrefs.GetString("LastClaimDate") == today)
            {
                return;
            }
            int day = PlayerPrefs.GetInt("LastRewardDay") % rewards.Count + 1;
            PlayerPrefs.SetInt("LastRewardDay", day);
            PlayerPrefs.SetString("LastClaimDate", today);
            if (onClaimPrize != null)
            {
                onClaimPrize(day);
            }
        }
    }
}
