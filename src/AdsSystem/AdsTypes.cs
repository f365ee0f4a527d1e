/*
 * Shared vocabulary for the ads layer. Enums name ad formats, lifecycle events, provider
 * combinations, ad sources, and banner sizes and positions. Three delegate shapes report ad
 * events. Every enum here relies on default numbering from zero.
 */
using UnityEngine;

namespace AdsSystem
{
    public enum AD_TYPE
    {
        BANNER,
        NATIVE,
        REWARDED,
        INTER
    }

    public enum AD_EVENT
    {
        LOADED,
        FAILED,
        IMPRESSION,
        CLICKED,
        COMPLETED,
        REQUEST,
        SHOW,
        CLOSED,
        DISABLE,
        FAILEDONWATCH,
        INSTEAD_REWARDED,
        LEVEL_3,
        DISPOSED
    }

    public enum AdsRequestType
    {
        ADMOB,
        FACEBOOK,
        ADMOB_FACEBOOK,
        FACEBOOK_ADMOB,
        IRONSOURCE,
        UNITY,
        UNITY_ADMOB_FACEBOOK,
        UNITY_FACEBOOK_ADMOB,
        UNITY_ADMOB,
        UNITY_FACEBOOK,
        ADMOB_UNITY,
        ADMOB_FACEBOOK_UNITY,
        ADMOB_UNITY_FACEBOOK,
        FACEBOOK_UNITY,
        FACEBOOK_ADMOB_UNITY,
        FACEBOOK_UNITY_ADMOB,
        RANDOM
    }

    public enum AD_SOURCE
    {
        ADMOB,
        FB,
        IRONSOURCE,
        UNITY,
        APPLOVIN,
        APPODEAL,
        NONE
    }

    public enum BannerSize
    {
        SMART_BANNER,
        BANNER_728X90,
        BANNER_300X250,
        FULLWIDTH,
        BANNER_320X50
    }

    public enum BannerPosition
    {
        TOP,
        BOTTOM,
        TOP_LEFT,
        TOP_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_RIGHT,
        BOTTOM_SMART
    }

    /// <summary>
    /// All three delegates pass source, ad type and event as strings rather than as the enum types
    /// above.
    /// </summary>
    public delegate void AdsEventHandler(string source, string type, string @event);
    /// <summary>
    /// This variant adds an error text and a placement id after the three common strings.
    /// </summary>
    public delegate void AdsEventHandlerWithError(string source, string type, string @event, string error, string placementId);
    public delegate void AdsEventHandlerWithPlacement(string source, string type, string @event, string placementId);
}
