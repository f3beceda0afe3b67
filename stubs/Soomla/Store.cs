// Stand-in for the Soomla store SDK: store initialization, an in-memory inventory with real
// balances, a billing stand-in that answers every market purchase unpaid, and the store's static
// events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
    public static class StoreEvents
    {
        public static event Action OnSoomlaStoreInitialized;
        public static event Action<PurchasableVirtualItem> OnItemPurchaseStarted;
        public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
        public static event Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
        public static event Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
        public static event Action<int> OnUnexpectedStoreError;
        public static event Action OnRestoreTransactionsStarted;
        public static event Action<bool> OnRestoreTransactionsFinished;

        internal static void StoreInitialized() { OnSoomlaStoreInitialized?.Invoke(); }
        internal static void PurchaseStarted(PurchasableVirtualItem item) { OnItemPurchaseStarted?.Invoke(item); }
        internal static void BalanceChanged(VirtualCurrency c, int balance, int added) { OnCurrencyBalanceChanged?.Invoke(c, balance, added); }
        internal static void MarketCancelled(PurchasableVirtualItem item) { OnMarketPurchaseCancelled?.Invoke(item); }
        internal static void RestoreStarted() { OnRestoreTransactionsStarted?.Invoke(); }
        internal static void RestoreFinished(bool success) { OnRestoreTransactionsFinished?.Invoke(success); }

        internal static void Reset()
        {
            OnSoomlaStoreInitialized = null;
            OnItemPurchaseStarted = null;
            OnItemPurchased = null;
            OnCurrencyBalanceChanged = null;
            OnMarketPurchaseCancelled = null;
            OnUnexpectedStoreError = null;
            OnRestoreTransactionsStarted = null;
            OnRestoreTransactionsFinished = null;
        }
    }

    public static class SoomlaStore
    {
        public static bool Initialized { get; private set; }

        /// <summary>Registers the assets' items (balances already held are kept), then raises OnSoomlaStoreInitialized.</summary>
        public static void Initialize(IStoreAssets assets)
        {
            foreach (VirtualItem item in assets.GetCurrencies()) StoreInventory.Register(item);
            foreach (VirtualItem item in assets.GetGoods()) StoreInventory.Register(item);
            foreach (VirtualItem item in assets.GetCurrencyPacks()) StoreInventory.Register(item);
            Initialized = true;
            StoreEvents.StoreInitialized();
        }

        /// <summary>The billing stand-in has no purchases to restore.</summary>
        public static void RestoreTransactions()
        {
            StoreEvents.RestoreStarted();
            Printer.Print("Billing: restore transactions - nothing to restore");
            StoreEvents.RestoreFinished(false);
        }

        internal static void Reset()
        {
            Initialized = false;
            StoreInventory.Reset();
            StoreEvents.Reset();
        }
    }

    public static class StoreInventory
    {
        private static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();
        private static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

        internal static void Register(VirtualItem item) { items[item.ID] = item; }

        internal static void Reset()
        {
            items.Clear();
            balances.Clear();
        }

        private static VirtualItem Find(string itemId)
        {
            VirtualItem item;
            if (itemId == null || !items.TryGetValue(itemId, out item)) throw new VirtualItemNotFoundException(itemId);
            return item;
        }

        public static int GetItemBalance(string itemId)
        {
            Find(itemId);
            int balance;
            return balances.TryGetValue(itemId, out balance) ? balance : 0;
        }

        public static void GiveItem(string itemId, int amount)
        {
            SetBalance(Find(itemId), GetItemBalance(itemId) + amount);
        }

        public static void TakeItem(string itemId, int amount)
        {
            GiveItem(itemId, -amount);
        }

        // Balances never go below 0; a LifetimeVG is owned at most once.
        private static void SetBalance(VirtualItem item, int balance)
        {
            if (balance < 0) balance = 0;
            if (item is LifetimeVG && balance > 1) balance = 1;
            int old = GetItemBalance(item.ID);
            balances[item.ID] = balance;
            VirtualCurrency currency = item as VirtualCurrency;
            if (currency != null && balance != old) StoreEvents.BalanceChanged(currency, balance, balance - old);
        }

        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = (PurchasableVirtualItem)Find(itemId);
            // Every item bought here must be priced with PurchaseWithMarket, since other purchase
            // types fail this cast; Soomla instead pays a PurchaseWithVirtualItem price from the
            // player's balance.
            PurchaseWithMarket market = (PurchaseWithMarket)item.PurchaseType;
            Printer.Print("Billing: purchase of " + market.ProductId + " (" + market.Price.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") - not paid, cancelled");
            StoreEvents.PurchaseStarted(item);
            // In this stub each market purchase ends cancelled and OnItemPurchased is never
            // raised, unlike Soomla, where a completed purchase gives the item and raises it.
            StoreEvents.MarketCancelled(item);
        }
    }
}
