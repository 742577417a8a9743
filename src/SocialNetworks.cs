/*
 * Shares a title and URL, joined by a newline, through an Android Java plugin whose static handles
 * are fetched again on each call.
 */
using UnityEngine;

public class SocialNetworks
{
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject;

	public static void ShareURL(string title, string url)
	{
		pluginClass = new AndroidJavaClass ("com.myplugin.test.ShareClass");
		jObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");
		//Making a Call from Unity to Java
		jObject.Call("ShareOnClick",title+"\n"+url);
	}
}
