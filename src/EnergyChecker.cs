/*
 * Raises one of two events, depending on whether current energy is at least the given amount.
 */
using UnityEngine;
using UnityEngine.Events;

public class EnergyChecker : MonoBehaviour 
{
	public UnityEvent onEnergyGraterOrEqual;
	public UnityEvent onEnergySmaller;

	public void Check (int value) 
	{
		if(Energy.Value >= value)
		{
			onEnergyGraterOrEqual.Invoke();
		}
		else
		{
			onEnergySmaller.Invoke();
		}
	}
}
