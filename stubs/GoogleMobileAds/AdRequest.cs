// Stand-in for Google mobile ads' AdRequest.
namespace GoogleMobileAds.Api;

public class AdRequest
{
	public class Builder
	{
		public AdRequest Build() => new AdRequest();
	}
}
