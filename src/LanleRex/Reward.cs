/*
 * Serializable prize entry: its unit string, amount and sprite.
 */
using UnityEngine;

namespace LanleRex
{
    [System.Serializable]
    public class Reward
    {
        public string unit;
        public int reward;
        public Sprite sprite;
    }
}
