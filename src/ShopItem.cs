/*
 * A shop item named by productId; receipt checks and purchases go straight to AppStore with that
 * id.
 */
using System;
using UnityEngine;

public class ShopItem : ScriptableObject
{
	public string productId;

	public bool HasReceipt
	{
		get { return AppStore.HasReceipt(productId); }
	}

	public void Buy(Action<bool> onResult)
	{
		AppStore.Purchase(productId, onResult);
	}
}
