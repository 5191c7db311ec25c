// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest, which the game's two ad client
// interfaces name; no ad is requested through them.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
