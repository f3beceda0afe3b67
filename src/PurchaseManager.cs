/*
 * Runs the character shop: it lays out a copy of each item template on a canvas, lets the player
 * pick or buy one, and stores the chosen id in PlayerPrefs so GetLastItemInfo can return it on a
 * later run. Ownership is asked of Store by each item's GameObject name, so every template's name
 * has to match its store id. Select uses an owned item, buys a locked one through Store.BuyWithVC
 * when the balance covers PRICE and then uses it, or else reports the shortfall.
 */
using System.Linq;
using UnityEngine;

public class PurchaseManager : MonoBehaviour
{
    private const string LAST_ITEM = "LAST_ITEM";
    private const int PRICE = 100;

    public static PurchaseManager Instance;

    // One template per character, named as its store id
    public ItemInfo[] items;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public ItemInfo GetLastItemInfo()
    {
        string id = PlayerPrefs.HasKey(LAST_ITEM) ? PlayerPrefs.GetString(LAST_ITEM) : StoreIDS.CHARACTER_0;
        // First throws InvalidOperationException when no template is named like the saved id, so a
        // stored id must stay among the items.
        return items.First(item => item.name == id);
    }

    public void LoadItems(Canvas canvas)
    {
        for (int i = 0; i < items.Length; i++)
        {
            GameObject g = Instantiate(items[i].gameObject);
            // Instantiate adds "(Clone)" to the name; restoring the template name keeps the Store
            // lookups by name working for the copy.
            g.name = items[i].name;
            g.transform.SetParent(canvas.transform, false);
            // Lays items four per row, 150 units apart, starting at x = -225; for i = 5 the column
            // is 1 and the row is 1, giving x = -75 and y = -150.
            g.transform.localPosition = new Vector3((i % 4) * 150 - 225, -(i / 4) * 150, 0);
            g.GetComponent<ItemInfo>().locker.SetActive(!Store.IsPurchased(g.name));
        }
    }

    public void Select(ItemInfo item)
    {
        if (Store.IsPurchased(item.name))
        {
            Use(item);
        }
        else if (Store.GetBalance(StoreIDS.VIRTUAL_CURRENCY) >= PRICE)
        {
            Store.BuyWithVC(item.name, PRICE);
            item.locker.SetActive(false);
            UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance(StoreIDS.VIRTUAL_CURRENCY));
            Use(item);
        }
        else
        {
            UIPurchasePageCurrency.NotEnoughCurrency();
        }
    }

    public ItemInfo UnlockRandomCharacter()
    {
        ItemInfo[] lockedItems = items.Where(item => !Store.IsPurchased(item.name)).ToArray();
        // The integer Random.Range excludes its upper bound, so any locked item can be drawn;
        // there must be at least one, which IsCharactersAvailable reports.
        ItemInfo randomItem = lockedItems[Random.Range(0, lockedItems.Length)];
        Store.BuyWithVC(randomItem.name, PRICE);
        return randomItem;
    }

    public bool IsCharactersAvailable()
    {
        return items.Any(item => !Store.IsPurchased(item.name));
    }

    private void Use(ItemInfo item)
    {
        PlayerPrefs.SetString(LAST_ITEM, item.name);
        Controllers.self.ballController.UpdateItem(item.characterSprite);
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }
}
