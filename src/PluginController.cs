/*
 * Keeps one persistent SDK object across scene loads and sends the inspector-set API key to the
 * Java side once, in Start.
 */
using UnityEngine;

public class PluginController : MonoBehaviour {

	public string apiKey;
	private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	private const string TWEET_LANGUAGE = "en";
	// Use this for initialization
	void Awake () {
		Init();			
	
	}

	private void Init(){
		// The first instance renames itself to this name, so each later copy finds it and destroys
		// itself.
		if (GameObject.Find("__AppsgeyserSDK") != null)
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
			gameObject.name = "__AppsgeyserSDK";
		}
	}

	void Start () {
		

		// An empty key is only logged; the send below still runs.
		if (apiKey == string.Empty || apiKey == null)
		{
			Debug.LogError("Appsgeyser SDK: apiKey is empty or null. You should get apiKey on appsgeyser.com");
		}
		try
		{
			OSHookBridge.SendApiKey(apiKey);
			Debug.Log("Appsgeyser SDK is ON");	
	
		}
		catch
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Debug.LogError("Appsgeyser SDK failed");
			}
		}
		
	
	
	}
	
	// Update is called once per frame
	void Update () {
	  
	}

	/// <summary>
	/// Takes effect only if called before Start, since the key is sent only there.
	/// </summary>
	public void SetKey(string key){
		this.apiKey = key;
	}

	private void ShareToTwitter(string textToDisplay)
	{
		// Both the text and the language are escaped before being joined into the query string.
		Application.OpenURL(TWITTER_ADDRESS + "?text=" + WWW.EscapeURL(textToDisplay) + "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
	}
	
}
