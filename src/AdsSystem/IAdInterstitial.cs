/*
 * Contract for an interstitial unit: request by id with an optional load-result callback, then
 * show with shown and hidden callbacks.
 */
using UnityEngine;

namespace AdsSystem
{
    public interface IAdInterstitial
    {
        bool IsLoaded { get; }
        bool Disabled { get; set; }
        bool InRequesting { get; }

        void Show(System.Action shownCalback = null, System.Action hidedCalback = null);

        void Request(string id, System.Action<bool> loadedCallback = null);
        void Unsubscribe();
    }
}
