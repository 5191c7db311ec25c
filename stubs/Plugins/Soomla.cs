// Stand-in for the Soomla store plug-in (billing), compiled with the game. It keeps the goods
// that the game's assets give it and reports its events; the market answers every purchase
// unpaid, so no purchase ever completes here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion ();

		VirtualCurrency[] GetCurrencies ();

		VirtualCurrencyPack[] GetCurrencyPacks ();

		VirtualCategory[] GetCategories ();

		VirtualGood[] GetGoods ();
	}

	public class PurchasableVirtualItem
	{
		public string ItemId;
	}

	public class VirtualGood : PurchasableVirtualItem
	{
	}

	/// <summary>
	/// A good bought once and kept.
	/// </summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG (string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			ItemId = itemId;
		}
	}

	public class PurchaseWithMarket
	{
		public PurchaseWithMarket (MarketItem marketItem)
		{
		}
	}

	public class MarketItem
	{
		public enum Consumable
		{
			NONCONSUMABLE
		}

		public MarketItem (string productId, Consumable consumable, double price)
		{
		}
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<string> OnUnexpectedErrorInStore;
	}

	public static class SoomlaStore
	{
		internal static VirtualGood[] goods;

		public static void Initialize (IStoreAssets storeAssets)
		{
			goods = storeAssets.GetGoods ();
			StoreEvents.OnSoomlaStoreInitialized?.Invoke ();
		}
	}

	public static class StoreInventory
	{
		/// <summary>
		/// Starts the market purchase of the good; the market answers unpaid.
		/// </summary>
		public static void BuyItem (string itemId)
		{
			var good = Array.Find (SoomlaStore.goods, g => g.ItemId == itemId);
			if (good == null) {
				StoreEvents.OnUnexpectedErrorInStore?.Invoke ("no item " + itemId);
				return;
			}
			StoreEvents.OnMarketPurchaseStarted?.Invoke (good);
			Debug.Log ("Market: " + itemId + " not paid");
		}
	}
}
