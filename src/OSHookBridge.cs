/*
 * Wraps static calls into Android Java classes through AndroidJavaClass, and each method builds a
 * fresh class handle per call. The three getters catch any exception, log it and return a fallback
 * of true, null or -1. The send, show and ReturnBool methods let exceptions reach the caller.
 * TryToShowBanner wraps ShowFullScreenBanner and swallows its failures.
 */
using UnityEngine;

public class OSHookBridge {

	public static bool isOnline(){
		bool result;
		try
		{
			AndroidJavaClass appsgeyserSDKClass = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			result = appsgeyserSDKClass.CallStatic<bool>("isOnline");
		}
		catch(System.Exception)
		{
			Debug.LogError("cant check is online");
			// A failed check reports online rather than offline.
			result = true;
		}
		return result;
	}

	public static string getUrl(){
		string result;
		try
		{
			AndroidJavaClass appsgeyserSDKClass = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			result = appsgeyserSDKClass.CallStatic<string>("getURL");	
		}
		catch(System.Exception)
		{
			Debug.LogError("dont get url");
			// null marks a failed lookup.
			result = null;
		}
		return result;
	}

	public static int getBundleVersion(){
		int result;
		try
		{
			AndroidJavaClass appsgeyserSDKClass = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
			result = appsgeyserSDKClass.CallStatic<int>("getBundleVersion");
		}
		catch(System.Exception)
		{
			Debug.LogError("dont get bundle version");
			// -1 signals that the lookup failed.
			result = -1;
		}
		return result;
	}

	public static bool ReturnBool(){
		AndroidJavaClass stringUtilsClass = new AndroidJavaClass("com.appsgeyser.sdk.StringUtils");
		// The result depends only on this fixed argument, never on caller input.
		return stringUtilsClass.CallStatic<bool>("isNotNullOrEmptyString", "sdfsd");

	}
		
	public static void SendUnityMessage(string objectName , string methodName , string parametrText ){
		AndroidJavaClass bridgeClass = new AndroidJavaClass("com.appsgeyser.player.Bridge");
		bridgeClass.CallStatic("SendUnityMessage",objectName,methodName,parametrText);
	}

	public static bool SendApiKey(string apiKey){
		AndroidJavaClass appsgeyserSDKClass = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		// Exceptions from the Java call are not caught here; PluginController.Start wraps this
		// call.
		return appsgeyserSDKClass.CallStatic<bool>("sendApiKey",apiKey);
	}

	public static void ShowFullScreenBanner(){
		AndroidJavaClass appsgeyserSDKClass = new AndroidJavaClass("com.appsgeyser.sdk.AppsgeyserSDK");
		appsgeyserSDKClass.CallStatic("makeBanner");
	}

	public static void TryToShowBanner(){
		try
		{
			OSHookBridge.ShowFullScreenBanner();
		}
		catch
		{
			// Failures on other platforms are swallowed silently; only Android logs them.
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("ShowFullScreenBanner failed");
			}
		}
	}
}
