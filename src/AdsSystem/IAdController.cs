/*
 * Contract for one ad provider: reports its source and exposes banner, interstitial and reward
 * units, configured through Init with ids.
 */
using UnityEngine;

namespace AdsSystem
{
    public interface IAdController
    {
        AD_SOURCE Source { get; }

        IAdBunner Banner { get; }
        IAdInterstitial Interstitial { get; }
        IAdReward Reward { get; }

        AdIds Ids { get; set; }

        bool Disabled { get; set; }

        void Init(AdIds ids);
        void OnAdsDisabled();
        void OnAdsEnabled();
    }
}
