/*
 * Wraps the Soomla store with static helpers for item balances, purchases, virtual-currency buys
 * and restoring transactions.
 */
using Soomla.Store;
using UnityEngine;

public class Store : MonoBehaviour
{
    public static bool IsPurchased(string id)
    {
        if (!SoomlaStore.Initialized)
            return false;
        // Returns true only when the balance is exactly 1; before the store is initialized it
        // returns false.
        return StoreInventory.GetItemBalance(id) == 1 ? true : false;

    }

    public static void Buy(string id)
    {
	    try
        {
        	// Only exceptions thrown by this call are caught. The progress bar is then hidden and
        	// a localized error popup is shown.
        	StoreInventory.BuyItem(id);
        }
        catch
        {
            Notification.Instance.HideProgressBar();
            Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.oops)),
                                        Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.there_was_a_problem_during_purchase)),
                                        Notification.TYPE.ERROR);
        }
    }

    public static void BuyWithVC(string id, int totalCurrency)
    {
        // The item is granted before the "vc" currency is taken, and no balance is checked here.
        StoreInventory.GiveItem(id, 1);
        int price = totalCurrency;
        Store.Take("vc", price);
    }

    public static void Give(string id, int amount)
    {
        StoreInventory.GiveItem(id, amount);
    }

    public static void Take(string id, int amount)
    {
        StoreInventory.TakeItem(id, amount);
    }

    public static int GetBalance(string id)
    {
        // Returns 0 until the store is initialized.
        return (SoomlaStore.Initialized) ? StoreInventory.GetItemBalance(id) : 0;
    }
    
     public static void Restore()
     {
         // RestoreTransactions
         StoreEvents.Instance.InitializeRestoreTransactionEvents();
         SoomlaStore.RestoreTransactions();
     }
}
