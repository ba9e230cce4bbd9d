// Stand-in for Unity's AndroidJavaClass: outside an Android player no Java class can be resolved.
using System;

namespace UnityEngine {

	public class AndroidJavaClass {

		public AndroidJavaClass(string className){
			throw new Exception("no Java class " + className + " outside an Android player");
		}

		public void CallStatic(string methodName, params object[] args){
		}

		public T CallStatic<T>(string methodName, params object[] args){
			return default(T);
		}
	}
}
