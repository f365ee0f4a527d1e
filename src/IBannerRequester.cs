/*
 * Contract for a banner requester that takes an array of controllers and requests, shows, hides or
 * updates banners without passing ids.
 */
using AdsSystem;
using UnityEngine;

public interface IBannerRequester
{
    void SetSequences(IAdController[] adControllers);

    void UpdateBanner(AD_SOURCE source);

    void Show(System.Action shownCalback = null, System.Action hidedCalback = null);
    void Hide();

    void Request(BannerSize size = BannerSize.SMART_BANNER, BannerPosition position = BannerPosition.BOTTOM, System.Action<bool> loadedCallback = null);
}
