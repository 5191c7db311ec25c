using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is a group of methods that will be called by the Ad object for its banner
    // view objects.  The actual implementation of these methods will be
    // platform-specific.
    //
    // If you are using Unity or another multi-platform system, this interface
    // can be used to represent platform-specific banner view client objects.

    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates the native banner view; this must come before LoadAd, show or hide.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        /// <summary>
        /// Releases the native view; do not call the other methods on it after this.
        /// </summary>
        void DestroyBannerView();
    }
}
