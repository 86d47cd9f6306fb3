using UnityEngine;

namespace LanleRex
{
    public class DailyRewardsCore<T> : MonoBehaviour where T : DailyRewardsCore<T>
    {
        public static T instance;

        public delegate void OnClaimPrize(int day);
        public OnClaimPrize onClaimPrize;

        void Awake()
        {
            instance = (T)this;
        }
    }
}
