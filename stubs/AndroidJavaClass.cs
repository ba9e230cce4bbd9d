// Stand-in for Unity's AndroidJavaClass: on an Android player, for the ad SDK's Java classes too.
using System;
using System.Net.NetworkInformation;

namespace UnityEngine {

	public class AndroidJavaClass {

		public static string url, apiKey;
		public static int bundleVersion;

		public AndroidJavaClass(string className){
			if (Application.platform != RuntimePlatform.Android)
			{
				throw new Exception("no Java class " + className);
			}
		}

		public void CallStatic(string methodName, params object[] args){
			CallStatic<object>(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args){
			// Answers a fixed set of method names from static fields and canned values, where
			// Unity calls into Java; any other name throws.
			switch (methodName)
			{
				case "sendApiKey":
					apiKey = (string)args[0];
					Debug.Log("SDK got the key " + apiKey);
					return (T)(object)true;
				case "isOnline":
					return (T)(object)NetworkInterface.GetIsNetworkAvailable();
				case "getURL":
					return (T)(object)url;
				case "getBundleVersion":
					return (T)(object)bundleVersion;
				case "makeBanner":
					Debug.Log("full-screen banner shown");
					return default(T);
				case "isNotNullOrEmptyString":
					return (T)(object)!string.IsNullOrEmpty((string)args[0]);
				case "SendUnityMessage":
					GameObject.Find((string)args[0]).SendMessage((string)args[1], args[2]);
					return default(T);
			}
			throw new Exception("no Java method " + methodName);
		}
	}
}
