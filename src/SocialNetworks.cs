/*
 * Shares a title and URL, joined by a newline, through an Android Java plugin whose static
 * instance() returns the object that receives the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialNetworks {

	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject;



	public static void ShareURL(string title,string url){
		pluginClass =new AndroidJavaClass("com.myplugin.test.ShareClass");
		jObject=pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call("ShareOnClick",new object[]{title+"\n"+url});

	}




}
