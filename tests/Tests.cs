/*
 * Exercises the controller and the bridge against the stubs. Each test sets Application.platform
 * to take either the Android path or the fallback path. Results are checked through console output
 * captured in a StringWriter. Tests build controllers from a name and a key, then drive them with
 * SendMessage the way the engine would.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests {

	private StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, so this resets the output capture and the platform
	/// for every test. Static stub state, such as the scene list, url and apiKey, is not reset and
	/// carries over between tests.
	/// </summary>
	public Tests(){
		Console.SetOut(output);
		Application.platform = RuntimePlatform.LinuxPlayer;
	}

	private static GameObject Controller(string name, string key){
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<PluginController>().SetKey(key);
		return gameObject;
	}

	[Fact]
	public void OneControllerStaysAcrossScenes(){
		// Both controllers share one key. After both Awake calls, the test expects the first to be
		// renamed and kept, and the second to be gone from the scene.
		GameObject first = Controller("scene1", "K"), second = Controller("scene2", "K");
		first.SendMessage("Awake");
		second.SendMessage("Awake");
		Assert.NotEqual("scene1", first.name);
		Assert.Same(first, GameObject.Find(first.name));
		Assert.Null(GameObject.Find("scene2"));
		// Takes the kept controller out of the shared static scene list so that later tests do not
		// find it.
		GameObject.Destroy(first);
	}

	[Fact]
	public void StartOutsideAndroidLogsEmptyKey(){
		Controller("plugin", "").SendMessage("Start");
		Assert.Contains("apiKey is empty", output.ToString());
		Assert.DoesNotContain("is ON", output.ToString());
	}

	[Fact]
	public void BridgeOutsideAndroidFallsBack(){
		Assert.True(OSHookBridge.isOnline());
		Assert.Null(OSHookBridge.getUrl());
		Assert.Equal(-1, OSHookBridge.getBundleVersion());
		// A snapshot of the log taken before TryToShowBanner; equal output afterwards shows that
		// the banner call wrote nothing off Android.
		string logged = output.ToString();
		OSHookBridge.TryToShowBanner();
		Assert.Equal(logged, output.ToString());
	}

	[Fact]
	public void StartOnAndroidSendsKey(){
		Application.platform = RuntimePlatform.Android;
		Controller("plugin", "K").SendMessage("Start");
		Assert.Equal("K", AndroidJavaClass.apiKey);
		Assert.Contains("is ON", output.ToString());
		// A controller with an empty key is still expected to pass that key to the SDK, which
		// stores the empty string, and to log the empty-key message.
		Controller("plugin", "").SendMessage("Start");
		Assert.Equal("", AndroidJavaClass.apiKey);
		Assert.Contains("apiKey is empty", output.ToString());
	}

	[Fact]
	public void ShareToTwitterThroughUnityMessage(){
		Application.platform = RuntimePlatform.Android;
		Controller("share", "K");
		// The stub finds the object named share and invokes ShareToTwitter on its components. The
		// expected URL shows the text percent-escaped: "a b&c" becomes a%20b%26c.
		OSHookBridge.SendUnityMessage("share", "ShareToTwitter", "a b&c");
		Assert.Contains("OpenURL http://twitter.com/intent/tweet?text=a%20b%26c&lang=en", output.ToString());
	}

	[Fact]
	public void BridgeOnAndroidReturnsSdkAnswers(){
		Application.platform = RuntimePlatform.Android;
		AndroidJavaClass.url = "http://app";
		AndroidJavaClass.bundleVersion = 7;
		Assert.Equal("http://app", OSHookBridge.getUrl());
		Assert.Equal(7, OSHookBridge.getBundleVersion());
		Assert.True(OSHookBridge.ReturnBool());
		OSHookBridge.TryToShowBanner();
		Assert.Contains("banner shown", output.ToString());
	}
}
