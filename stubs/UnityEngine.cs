// Stand-in for the Unity engine: only what src/ and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public static void Destroy(Object obj){
			// Removes the object at once, unlike Unity, which destroys it only after the current
			// frame.
			GameObject.scene.Remove(obj as GameObject);
		}

		// Only one scene is ever loaded here: nothing to do.
		public static void DontDestroyOnLoad(Object target){
		}
	}

	public class GameObject : Object {

		internal static List<GameObject> scene = new();
		private List<MonoBehaviour> components = new();
		public string name;

		public GameObject(string name){
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name){
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null){
			foreach (MonoBehaviour component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A component without the method is skipped silently, unlike Unity, whose default
				// SendMessage logs an error when no receiver exists.
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
	}

	public static class Debug {

		public static void Log(object message){
			Console.WriteLine(message);
		}

		public static void LogError(object message){
			Console.WriteLine("Error: " + message);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class WWW {

		public static string EscapeURL(string s){
			return Uri.EscapeDataString(s);
		}
	}
}
