/*
 * Builds the store's item catalogue from the purchase IDs set in the inspector and starts the
 * Soomla store with it, then logs each purchase and error event the store raises. SoomlaInventory
 * turns every ID into a lifetime good and keeps the result in a static array. UnlockItems reads
 * that array by index, so Start must have run before any buy button is used. Each event handler
 * writes to the debug log and also appends the same text to a running string.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using System.Collections.Generic;

namespace Soomla{
	/// <summary>
	/// Supplies the store assets. The only goods are the ones built from the purchase IDs; the
	/// currency, pack and category lists are always empty.
	/// </summary>
	public class SoomlaInventory : IStoreAssets {
		/// <summary>
		/// Static so that UnlockItems can look goods up by index; each new SoomlaInventory replaces
		/// it.
		/// </summary>
		public static VirtualGood[] goods;

		/**
         * Constructor.
         */
		public SoomlaInventory(string[] purchases){
			// There is one good per ID, in the same order as purchaseIDs, so goods[2] belongs to
			// purchaseIDs[2]. An empty ID array gives an empty catalogue.
			goods = new VirtualGood[purchases.Length];

			for (int i = 0; i < purchases.Length; i++) {

				// Every good is non-consumable and priced at 0.99 through the market, so a
				// purchase stays owned rather than being used up.
				goods [i] = new LifetimeVG("No Ads", "Test purchase of MANAGED item.", purchases [i], new PurchaseWithMarket (new MarketItem (purchases [i], MarketItem.Consumable.NONCONSUMABLE, 0.99)));

				Debug.Log ("purchaseID:" + purchases [i]);
			}

			Debug.Log ("Soomla No. of Purchase items in Goods Array: " + goods.Length);
		}

		/**
         * see parent.
         */
		public int GetVersion() {
			// The store is given a constant asset version of 0.
			return 0;
		}

		/**
         * see parent.
         */
		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[0];
		}

		/**
         * see parent.
         */
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[0];
		}

		/**
         * see parent.
         */
		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[0];
		}

		/**
         * see parent.
         */
		public VirtualGood[] GetGoods() {
			Debug.Log ("Get Goods call !");
			return goods;
		}
	}
}

public class SoomlaEvents : MonoBehaviour {

	public string[] purchaseIDs;

	/// <summary>
	/// Gathers the event trail. Entries are joined with no separator, starting from the initial
	/// marker text.
	/// </summary>
	string s="<nothing>";

	void Start () {
		Debug.Log("Initialize Soomla Foo Purchase Items No-" + purchaseIDs.Length);
		// The inventory has to be built before the store starts; the ready handler is added
		// first, since the store reports ready as it starts, and the others afterwards.
		StoreEvents.OnSoomlaStoreInitialized += OnStoreControllerInitialized;
		SoomlaStore.Initialize (new Soomla.SoomlaInventory (purchaseIDs));

		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;

		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;

	}

	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi){
		Debug.Log("OnMarketPurchaseStarted: "+pvi.ItemId);
		s+="OnMarketPurchaseStarted: "+pvi.ItemId;
	}

	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi){
		Debug.Log("OnItemPurchaseStarted: "+pvi.ItemId);
		s+="OnItemPurchaseStarted: "+pvi.ItemId;
	}

	public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string,string> parameters){
		Debug.Log("OnMarketPurchase: "+pvi.ItemId);

		// The three checks index purchaseIDs directly, so this handler needs at least three IDs or
		// it throws IndexOutOfRangeException.
		if (pvi.ItemId == purchaseIDs [0]) {
			Debug.Log ("Test1 Purchased Successfully !");
		}
		if (pvi.ItemId == purchaseIDs [1]) {
			Debug.Log ("Test2 Purchased Successfully !");
		}
		if (pvi.ItemId == purchaseIDs [2]) {
			Debug.Log ("Test3 Purchased Successfully !");
		}


		s+="OnMarketPurchase: "+pvi.ItemId;
	}

	public void OnItemPurchased(PurchasableVirtualItem pvi, string item){
		Debug.Log("OnItemPurchased: "+pvi.ItemId);
		s+="OnItemPurchased: "+pvi.ItemId;
	}

	/// <summary>
	/// Runs when the store reports ready; Start adds it before starting the store.
	/// </summary>
	public void OnStoreControllerInitialized(){
		Debug.Log("OnStoreControllerInitialized");
		s+="OnStoreControllerInitialized";
	}

	/// <summary>
	/// The error text is appended directly after the label, with no separator.
	/// </summary>
	public void OnUnexpectedErrorInStore(string err){
		Debug.Log("OnUnexpectedErrorInStore"+err);
		s+="OnUnexpectedErrorInStore"+err;
	}
}
