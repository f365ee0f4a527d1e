/*
 * Enums for banner sizes and positions, plus delegate types for ad view, native and interstitial
 * bridge callbacks.
 */
namespace AudienceNetwork
{
    public enum AdSize
    {
        /// <summary>
        /// Explicit values pin each member to a fixed integer, so reordering the members does not
        /// change what is passed as a number.
        /// </summary>
        BANNER_HEIGHT_50 = 0,
        BANNER_HEIGHT_90 = 1,
        RECTANGLE_HEIGHT_250 = 2,
    }

    public enum AdPosition
    {
        CUSTOM = 0,
        TOP = 1,
        BOTTOM = 2
    }

    public delegate void FBAdViewBridgeCallback();

    public delegate void FBAdViewBridgeErrorCallback(string error);

    /// <summary>
    /// Internal variants carry an integer unique id, with the error variants adding the error text.
    /// </summary>
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

    public delegate void FBNativeAdBridgeCallback();

    public delegate void FBNativeAdBridgeErrorCallback(string error);

    public delegate void FBInterstitialAdBridgeCallback();

    public delegate void FBInterstitialAdBridgeErrorCallback(string error);

    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
