/*
 * Declares a single operation that initializes the ads SDK with an application ID.
 */
namespace GoogleMobileAds.Common
{
	public interface IMobileAdsClient
	{
		void Initialize(string appId);
	}
}
