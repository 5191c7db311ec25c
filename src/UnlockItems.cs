/*
 * Buy buttons that ask the store to purchase goods 0, 1 and 2 from SoomlaInventory.goods. This
 * needs SoomlaEvents to have built at least three goods first. loadAndroidNative fetches a Java
 * class's instance and its static _instance field.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using Soomla;

public class UnlockItems : MonoBehaviour {


	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;
	public AndroidJavaObject obj;

	// Use this for initialization
	void Start () {
		Debug.Log ("UnlockItems Script ..!");
	}

	public void loadAndroidNative(){
		Debug.Log ("Load .jar File");
		adTest = new AndroidJavaClass("com.peldelia.androidlib.AdsClass");
		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject> ("_instance");

	}

	public void Buy_Wedding(){
		StoreInventory.BuyItem (SoomlaInventory.goods [0].ItemId);
	}

	public void Buy_Party(){
		StoreInventory.BuyItem (SoomlaInventory.goods [1].ItemId);
	}

	public void Buy_RemoveAds_ButtonClick(){
		StoreInventory.BuyItem(SoomlaInventory.goods[2].ItemId);
	}

}
