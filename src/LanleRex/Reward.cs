/*
 * Serializable reward entry holding a unit label, an amount and a sprite.
 */
namespace LanleRex
{
    using UnityEngine;

    [System.Serializable]
    public class Reward
    {
        public string unit;
        public int reward;
        public Sprite sprite;
    }
}
