/*
 * Covers menu components: cross-promotion banner and icon, the frame-rate cap, interstitial ad
 * pacing and the no-ads receipt, championship team choice and its dialog, tribune flags and stored
 * mission completion. Several tests place a component with Add, set its fields, then run one 0.02
 * s frame so its startup code has executed before asserting.
 */
using Firebase.Analytics;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	Team red = new Team { teamName = "Red", bigFlag = new Texture() };
	Team blue = new Team { teamName = "Blue", bigFlag = new Texture() };

	/// <summary>
	/// PlayerPrefs are only cleared between tests, so each later launch within a test sees the
	/// clicks made on earlier ones.
	/// </summary>
	Crosspromo LaunchCrosspromo()
	{
		GameObject banner = new GameObject();
		banner.SetActive(false);
		Crosspromo crosspromo = Add<Crosspromo>(c => { c.banner = banner; c.icon = new GameObject(); c.URL = "market://game"; });
		Engine.Run(0.02f);
		return crosspromo;
	}

	[Fact]
	public void TheCrosspromoBannerShowsOnceAndTheIconHidesAfterMoreThanFiveClicks()
	{
		Crosspromo crosspromo = LaunchCrosspromo();
		Assert.True(crosspromo.banner.activeSelf);
		crosspromo.OnBannerClick();
		for (int i = 0; i < 5; i++)
			crosspromo.OnIconClick();
		// After the banner click and five icon clicks, the banner is hidden, the URL was opened
		// and the icon click was the last logged event.
		Assert.Equal((false, "market://game", "crosspromo_icon_click"), (crosspromo.banner.activeSelf, Application.openedURLs[^1], FirebaseAnalytics.loggedEvents[^1]));

		crosspromo = LaunchCrosspromo();
		// Second launch: the banner is not shown again, but five clicks still leave the icon
		// visible; the sixth click below hides it on the next launch.
		Assert.Equal((false, true), (crosspromo.banner.activeSelf, crosspromo.icon.activeSelf));
		crosspromo.OnIconClick();
		Assert.False(LaunchCrosspromo().icon.activeSelf);
	}

	[Fact]
	public void TheFrameRateIsCappedAt60()
	{
		Add<GameSettings>();
		Engine.Run(0.02f);
		Assert.Equal(60, Application.targetFrameRate);
	}

	[Fact]
	public void AdsShowOnLoadAndOnEveryNthGameOverButNeverWithTheNoAdsReceipt()
	{
		// InterstitialAd.shown is static and not reset between tests, so counts are taken relative
		// to its value here.
		int shown = InterstitialAd.shown;
		Add<AdMob>(a => { a.showOnAwake = a.autoGameOver = true; a.gameOversToShow = 2; a.noAds = noAds; });
		for (int i = 0; i < 5; i++)
		{
			Engine.Run(0.2f);
			GameManager.endGame.Invoke();
		}
		// One ad on awake plus one on the 2nd and 4th of five game overs, with gameOversToShow at
		// 2, gives 3.
		Assert.Equal(shown + 3, InterstitialAd.shown);

		// With the receipt set, neither the awake ad nor the game-over ad may raise the count.
		AppStore.SetReceipt(noAds.productId, true);
		Add<AdMob>(a => { a.showOnAwake = a.autoGameOver = true; a.noAds = noAds; });
		Engine.Run(0.2f);
		GameManager.endGame.Invoke();
		Assert.Equal(shown + 3, InterstitialAd.shown);
	}

	[Fact]
	public void AChampionshipTakesTheSelectedTeamAndTheDialogNamesTheOpponent()
	{
		TeamSelection selection = Add<TeamSelection>();
		selection.Select(red);
		Add<Championship>().Begin();
		// Changing the selection after Begin must not change the player's team, so the dialog
		// pairs Red as player with Blue as opponent.
		selection.Select(blue);
		ChampionshipDialog dialog = Add<ChampionshipDialog>(d => { d.message = Add<Text>(); d.beforePlayerTeam = "You, "; d.afterPlayerTeam = ", play "; d.afterOpponentTeam = "!"; });
		Assert.Equal("You, Red, play Blue!", dialog.message.text);

		bool notNeeded = false;
		dialog.notNeed.AddListener(() => notNeeded = true);
		// Selecting Red again leaves no distinct opponent, so enabling the dialog raises notNeed
		// and the dialog deactivates itself.
		dialog.gameObject.SetActive(false);
		selection.Select(red);
		dialog.gameObject.SetActive(true);
		Assert.Equal((true, false), (notNeeded, dialog.gameObject.activeSelf));
	}

	[Fact]
	public void TheTribuneFlagsShowThePlayersTeamInAChampionshipElseTheSelectedTeam()
	{
		// Both statics are set; only gameMode decides which team's flag ends up on the material.
		Championship.playersTeam = red;
		TeamSelection.currentTeam = blue;
		Material flags = new Material();
		Add<ChangeTribunesFlags>(c => c.flags = flags);
		Engine.Run(0.02f);
		Assert.Same(blue.bigFlag, flags.mainTexture);
		MissionManager.gameMode = GameMode.Championship;
		Add<ChangeTribunesFlags>(c => c.flags = flags);
		Engine.Run(0.02f);
		Assert.Same(red.bigFlag, flags.mainTexture);
	}

	[Fact]
	public void ACompletedMissionStaysCompleted()
	{
		PrefsManager.MissionComplete(3);
		Assert.Equal((true, false), (PrefsManager.IsMissionComplete(3), PrefsManager.IsMissionComplete(4)));
	}
}
