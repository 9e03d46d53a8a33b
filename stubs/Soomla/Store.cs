// Stand-in for the Soomla store plug-in: SoomlaStore, StoreInventory and StoreEvents over a market that answers unpaid unless a test switches it to paying.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public static class StoreEvents
	{
		public static Action OnBillingSupported = delegate { };
		public static Action OnBillingNotSupported = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
		// (item, payload, purchase token)
		public static Action<PurchasableVirtualItem, string, string> OnMarketPurchase = delegate { };
	}

	public class VirtualItemNotFoundException : Exception
	{
		public VirtualItemNotFoundException(string itemId) : base("Virtual item was not found when searching with itemId=" + itemId) { }
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, VirtualItem> catalogue = new Dictionary<string, VirtualItem>();

		// Keeps the game's catalogue; every purchasable item in it is sold on the market.
		public static bool Initialize(IStoreAssets storeAssets)
		{
			catalogue.Clear();
			foreach (VirtualItem item in storeAssets.GetCurrencies()) catalogue[item.ItemId] = item;
			foreach (VirtualItem item in storeAssets.GetGoods()) catalogue[item.ItemId] = item;
			foreach (VirtualItem item in storeAssets.GetCurrencyPacks()) catalogue[item.ItemId] = item;
			foreach (VirtualItem item in storeAssets.GetNonConsumableItems()) catalogue[item.ItemId] = item;
			return true;
		}

		// The market delivers again every non-consumable item that was paid for, and nothing else.
		public static void RestoreTransactions()
		{
			foreach (KeyValuePair<string, string> paid in StoreInventory.paidNonConsumables.ToArray())
			{
				VirtualItem item;
				if (catalogue.TryGetValue(paid.Key, out item))
					StoreEvents.OnMarketPurchase((PurchasableVirtualItem)item, "", paid.Value);
			}
		}
	}

	public static class StoreInventory
	{
		// Test hook: false (the default) and the market answers every purchase unpaid (cancelled);
		// only a test sets it to true, and then a purchase is paid.
		public static bool marketPays;

		// item id -> purchase token of each non-consumable paid for, in order (what a restore re-delivers)
		internal static readonly List<KeyValuePair<string, string>> paidNonConsumables = new List<KeyValuePair<string, string>>();
		static int purchases;

		// Test hook: a fresh market account (nothing paid, not paying) and no event subscribers.
		public static void ResetMarket()
		{
			marketPays = false;
			paidNonConsumables.Clear();
			purchases = 0;
			StoreEvents.OnBillingSupported = delegate { };
			StoreEvents.OnBillingNotSupported = delegate { };
			StoreEvents.OnMarketPurchaseStarted = delegate { };
			StoreEvents.OnMarketPurchaseCancelled = delegate { };
			StoreEvents.OnMarketPurchase = delegate { };
		}

		public static void BuyItem(string itemId)
		{
			VirtualItem found;
			if (itemId == null || !SoomlaStore.catalogue.TryGetValue(itemId, out found) || !(found is PurchasableVirtualItem))
				throw new VirtualItemNotFoundException(itemId);
			PurchasableVirtualItem item = (PurchasableVirtualItem)found;
			if (item is NonConsumableItem && IsPaid(itemId))
			{
				Debug.Log("Market: " + itemId + " is already owned");
				return;
			}
			StoreEvents.OnMarketPurchaseStarted(item);
			if (!marketPays)
			{
				Debug.Log("Market: purchase of " + itemId + " not paid (cancelled)");
				StoreEvents.OnMarketPurchaseCancelled(item);
				return;
			}
			purchases++;
			string token = "stand-in-token-" + purchases;
			if (item is NonConsumableItem) paidNonConsumables.Add(new KeyValuePair<string, string>(itemId, token));
			Debug.Log("Market: purchase of " + itemId + " paid");
			StoreEvents.OnMarketPurchase(item, "", token);
		}

		static bool IsPaid(string itemId)
		{
			foreach (KeyValuePair<string, string> paid in paidNonConsumables)
				if (paid.Key == itemId) return true;
			return false;
		}
	}
}
