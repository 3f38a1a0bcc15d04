/*
 * Tests Energy against saved state. Launch stores a value and a last-refill time, then adds Energy
 * with a first value of 3, a cap of 5 and 300 s per refill, and runs one frame. The cases cover
 * consumption, offline refills, the cap, purchases and the checker's two events.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnergyTests : GameTest
{
	Energy energy;
	Text timer;

	// A launch after a stored value and a timer started some seconds ago, or the first launch.
	void Launch(int value = -1, double timerSecondsAgo = 0)
	{
		if (value >= 0)
		{
			PlayerPrefs.SetInt("EnergyValue", value);
			PlayerPrefs.SetString("LastEnergyTime", DateTime.Now.AddSeconds(-timerSecondsAgo).ToString());
		}
		timer = Add<Text>();
		energy = Add<Energy>(e => { e.firstStartValue = 3; e.maxValue = 5; e.cooldown = 300; e.timer = timer; e.infinityEnergy = infinity; });
		Engine.Run(0.02f);
	}

	[Fact]
	public void EnergyStartsAtTheFirstValueAndConsumingNeverGoesBelowZero()
	{
		Launch();
		energy.Consume(1);
		Assert.Equal(2, PlayerPrefs.GetInt("EnergyValue"));
		energy.Consume(5);
		Assert.Equal(0, Energy.Value);
	}

	[Fact]
	public void TimeSpentClosedRefillsWholeCooldownsAndCarriesTheRest()
	{
		// 750 s is two 300 s refills plus 150 s, so 1 becomes 3; after 1.1 s more, about 148.9 s
		// remain, shown as 2:29.
		Launch(1, 750);
		Engine.Run(1.1f);
		Assert.Equal((3, "2:29"), (Energy.Value, timer.text));
	}

	[Fact]
	public void AFullValueStopsTheTimer()
	{
		// 700 s would add two to 4, but the cap keeps the value at 5, and a full value drops the
		// stored time.
		Launch(4, 700);
		Engine.Run(1.1f);
		Assert.Equal((5, false, ""), (Energy.Value, PlayerPrefs.HasKey("LastEnergyTime"), timer.text));
	}

	[Fact]
	public void BuyingAddsEnergyOnlyWhenPaidAndTheInfinityItemTurnsTheButtonOff()
	{
		Launch(1, 0);
		BuyEnergy buy = Add<BuyEnergy>(b => { b.count = 5; b.item = new ShopItem(); b.infinityEnergy = infinity; });
		buy.Buy();
		Assert.Equal(1, Energy.Value);
		AppStore.LetPurchasesPass(true);
		buy.Buy();
		// A purchase may go past the cap: 1 + 5 = 6.
		Assert.Equal((6, true), (Energy.Value, buy.GetComponent<Button>().interactable));
		AppStore.SetReceipt(infinity.productId, true);
		energy.Consume(1);
		Assert.Equal((int.MaxValue, false), (Energy.Value, buy.GetComponent<Button>().interactable));
	}

	[Fact]
	public void TheEnergyCheckerFiresOneEventOrTheOther()
	{
		Launch(2, 0);
		string fired = "";
		EnergyChecker checker = Add<EnergyChecker>();
		checker.onEnergyGraterOrEqual.AddListener(() => fired += "enough ");
		checker.onEnergySmaller.AddListener(() => fired += "smaller");
		// Equal energy counts as enough.
		checker.Check(2);
		checker.Check(3);
		Assert.Equal("enough smaller", fired);
	}
}
