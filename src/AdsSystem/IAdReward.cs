/*
 * Contract for a rewarded unit, where Show reports shown, closed and watched through separate
 * callbacks, so closing and earning differ.
 */
using UnityEngine;

namespace AdsSystem
{
    public interface IAdReward
    {
        bool Disabled { get; set; }
        bool InRequesting { get; }
        bool IsLoaded { get; }

        void Show(System.Action shownCallback = null, System.Action closedCallback = null, System.Action watchedCallback = null);

        void Request(string id, System.Action<bool> loadedCallback = null);
        void Unsubscribe();
    }
}
