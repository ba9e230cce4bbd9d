using UnityEngine;

public class Example {

	static void Main(string[] args){
		PluginController first = Scene(args[0]);
		Scene(args[0]);
		GameObject kept = GameObject.Find(first.gameObject.name);
		kept.SendMessage("Start");
		Debug.Log("isOnline: " + OSHookBridge.isOnline());
		Debug.Log("getUrl: " + OSHookBridge.getUrl());
		Debug.Log("getBundleVersion: " + OSHookBridge.getBundleVersion());
		OSHookBridge.TryToShowBanner();
	}

	static PluginController Scene(string key){
		PluginController controller = new GameObject("PluginController").AddComponent<PluginController>();
		controller.SetKey(key);
		controller.gameObject.SendMessage("Awake");
		return controller;
	}
}
