using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is a group of methods that will be called by the Ad object for its
    // interstitial view objects.  The actual implementation of these methods will be
    // platform-specific.
    //
    // If you are using Unity or another multi-platform system, this interface
    // can be used to represent platform-specific interstitial view client objects.

    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the native interstitial for the unit ID; this must come before LoadAd.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Check this before ShowInterstitial, since showing an ad that has not loaded displays
        /// nothing.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
