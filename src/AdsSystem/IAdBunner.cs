/*
 * Contract for a banner unit: request by id with size, position and optional load-result callback,
 * then show, unsubscribe or dispose.
 */
using UnityEngine;

namespace AdsSystem
{
    public interface IAdBunner
    {
        bool IsLoaded { get; }
        bool InRequesting { get; }
        bool Disabled { get; set; }

        void Show(System.Action shownCalback = null, System.Action hidedCalback = null);

        void Request(string id, BannerSize size = BannerSize.SMART_BANNER, BannerPosition position = BannerPosition.BOTTOM, System.Action<bool> loadedCallback = null);
        void Unsubscribe();

        void Dispose();
    }
}
