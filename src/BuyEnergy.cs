/*
 * Button that buys an energy pack through a shop item and adds count energy only when the purchase
 * reports success. The button is not interactable while infinite energy is owned.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class BuyEnergy : MonoBehaviour 
{
    public int count;

    public ShopItem item;
	public ShopItem infinityEnergy;

	private void OnEnable()
	{
		GetComponent<Button>().interactable = !infinityEnergy.HasReceipt;
		// Removing before adding avoids duplicate registrations; rerunning this method on each
		// energy change rechecks interactable.
		Energy.onValueChanged.RemoveListener(OnEnable);
		Energy.onValueChanged.AddListener(OnEnable);
	}

	private void OnDisable()
	{
		Energy.onValueChanged.RemoveListener(OnEnable);
	}

    public void Buy()
    {
        item.Buy((success) =>
        {
            if (success)
            {
                AddEnergy();
            }
        });
    }

    private void AddEnergy()
    {
        Energy.Value += count; 
    }
}
