// Stand-in for Google mobile ads' InterstitialAd: loads on a later frame; Show is recorded and closes it.
using UnityEngine;

namespace GoogleMobileAds.Api;

public class InterstitialAd
{
	public static int shown;

	bool loaded;

	public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed;

	public InterstitialAd(string adUnitId)
	{
	}

	public void LoadAd(AdRequest request) => Engine.Schedule(null, 0.1f, () =>
	{
		loaded = true;
		OnAdLoaded?.Invoke(this, EventArgs.Empty);
	});

	public bool IsLoaded() => loaded;

	public void Show()
	{
		shown++;
		Console.WriteLine("Interstitial ad shown");
		OnAdClosed?.Invoke(this, EventArgs.Empty);
	}

	public void Destroy() => loaded = false;
}
