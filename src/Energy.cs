/*
 * Keeps a static energy count that regenerates one unit per cooldown seconds while below maxValue.
 * The timer start is saved in PlayerPrefs, so regeneration carries over between sessions. The
 * Value setter is the only writer: it starts or stops the timer, saves the value and raises
 * onValueChanged. Start must run before any static access, because the setter and ValuePercent
 * read the instance. Calculate then runs every second to grant restored energy and refresh the
 * countdown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Energy : MonoBehaviour 
{
	const string energyTimerKey = "LastEnergyTime";
	const string energyValueKey = "EnergyValue";

	public int firstStartValue;

    public int maxValue;

	public float cooldown;

    public Text timer;

    public ShopItem infinityEnergy;

	private static int currentValue;
	private static DateTime energyTimerStart = DateTime.MinValue;
	private static Energy instance;

	public static UnityEvent onValueChanged = new UnityEvent();

	public static int Value
	{
		get
		{
 			return currentValue;
		}

		set
		{
			// Owning the infinite item pins energy at int.MaxValue, which also stops the timer.
			if(instance.infinityEnergy.HasReceipt)
				value = int.MaxValue;

			// The timer starts only if it is not already running, so spending energy mid-cooldown
			// keeps the partial wait.
			if(value < instance.maxValue && energyTimerStart == DateTime.MinValue)
			{
				instance.StartEnergyTimer(DateTime.Now);
			}
            else if(value >= instance.maxValue)
			{
				instance.StopEnergyTimer();
			}

			currentValue = value;
			PlayerPrefs.SetInt(energyValueKey, value);
			onValueChanged.Invoke();
		}
	}

    public static float ValuePercent
    {
        get
        {
            return (float)currentValue / instance.maxValue;
        }
    }

	private void Start()
	{
		instance = this;

		if(!PlayerPrefs.HasKey(energyValueKey))
		{
			Value = firstStartValue;
		}
		else
		{
			// The saved start time is restored before Value is set, so a running timer keeps its
			// original start instead of restarting now.
			energyTimerStart = DateTime.Parse(PlayerPrefs.GetString
				(energyTimerKey, DateTime.MinValue.ToString()));
			Value = PlayerPrefs.GetInt(energyValueKey);
		}

		InvokeRepeating("Calculate", 0, 1);
	}

	private void Calculate()
	{
		if(energyTimerStart != DateTime.MinValue)
		{
			TimeSpan passed = DateTime.Now - energyTimerStart;
            TimeSpan restTime = new TimeSpan(0, 0, (int)cooldown).Subtract(passed);

			// Shows minutes and zero-padded seconds, for example 1:05.
			timer.text = restTime.Minutes + ":" + (restTime.Seconds > 9 ? string.Empty : "0") + restTime.Seconds;

			// With cooldown 60 and 150 seconds passed, 2 units return and the timer start moves
			// forward 120 seconds, keeping the 30 leftover seconds.
			int energyRestored = (int)(passed.TotalSeconds / cooldown);

			if(energyRestored > 0)
			{
				Value = Value + energyRestored < maxValue ? Value + energyRestored : maxValue;

				if(Value < maxValue)
				{
					StartEnergyTimer(energyTimerStart.AddSeconds(energyRestored * cooldown));
				}
			}
		}
		else
		{
			timer.text = string.Empty;
		}
	}

	private void StartEnergyTimer(DateTime time)
	{
		energyTimerStart = time;
		PlayerPrefs.SetString(energyTimerKey, energyTimerStart.ToString());
		PlayerPrefs.Save();
	}

	private void StopEnergyTimer()
	{
		energyTimerStart = DateTime.MinValue;
		PlayerPrefs.DeleteKey(energyTimerKey);
		PlayerPrefs.Save();
	}

	public void Consume(int energy)
	{
		// Energy never goes below 0: asking for more than is held leaves 0.
		Value = Value > energy ? Value - energy : 0;
	}
}
