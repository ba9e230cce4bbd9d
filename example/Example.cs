/*
 * Drives the controller and the bridge as an Android player would. It builds a controller twice
 * with the first argument as key, as a scene loaded twice would. It then starts the one that is
 * kept, logs each bridge answer and sends a share request back to it by name.
 */
using UnityEngine;

public class Example {

	static void Main(string[] args){
		Application.platform = RuntimePlatform.Android;
		AndroidJavaClass.url = "https://example.com/app";
		AndroidJavaClass.bundleVersion = 1;
		GameObject first = Scene(args[0]);
		Scene(args[0]);
		// Looks the controller up by first.name, which Awake may have changed, rather than by the
		// name given to the constructor.
		GameObject kept = GameObject.Find(first.name);
		kept.SendMessage("Start");
		Debug.Log("isOnline: " + OSHookBridge.isOnline());
		Debug.Log("getUrl: " + OSHookBridge.getUrl());
		Debug.Log("getBundleVersion: " + OSHookBridge.getBundleVersion());
		OSHookBridge.TryToShowBanner();
		OSHookBridge.SendUnityMessage(kept.name, "ShareToTwitter", args.Length > 1 ? args[1] : "");
	}

	static GameObject Scene(string key){
		GameObject gameObject = new GameObject("PluginController");
		gameObject.AddComponent<PluginController>().SetKey(key);
		gameObject.SendMessage("Awake");
		return gameObject;
	}
}
