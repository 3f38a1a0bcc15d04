/*
 * Shows an interstitial ad, either as soon as the first ad loads or on every Nth game over. No ad
 * is shown once the no-ads item has a receipt. Each closed ad is destroyed and a new one
 * requested, so `interstitial` holds the newest request.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdMob : MonoBehaviour 
{
	public bool showOnAwake;
	public bool autoGameOver;
    public int gameOversToShow = 1;

	public ShopItem noAds;

    private int gameOverCounter;
	private InterstitialAd interstitial;

	private void Start () 
	{
		RequestInterstitial();

		if (showOnAwake)
		{
			interstitial.OnAdLoaded += (sender, e) => 
			{
				if (!noAds.HasReceipt)
					interstitial.Show();
			};
		}

		if (autoGameOver)
		{
			GameManager.endGame.AddListener(GameOver);
		}
	}

	public void GameOver() 
	{
		if (!noAds.HasReceipt)
        {
			if (gameOversToShow > 0)
            {
				// The pre-increment counts this call first, so with gameOversToShow 3 the ad shows
				// on calls 3, 6, 9 and so on.
				if(++gameOverCounter % gameOversToShow == 0)
				{
					if (interstitial.IsLoaded())
						interstitial.Show();
				}
			}
		}
	}

	private void RequestInterstitial() 
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        interstitial = new InterstitialAd(adUnitId);

        // Reloading on close keeps an ad loading for the next game over.
        interstitial.OnAdClosed += (sender, e) => 
		{
			interstitial.Destroy();
			RequestInterstitial();
		};

        AdRequest request = new AdRequest.Builder().Build();

        interstitial.LoadAd (request);
    }
}
