// Stand-in for the Unity engine (UnityEngine), which is the host and is not rebuilt here: only the
// members that the scripts call, enough for them to run outside Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
	}

	public class GameObject {
		private static readonly List<GameObject> all_ = new List<GameObject>();
		private readonly List<MonoBehaviour> components_ = new List<MonoBehaviour>();

		public GameObject(string name){
			this.name = name;
			all_.Add(this);
		}

		public string name { get; set; }

		public static GameObject Find(string name){
			return all_.FindLast(o => o.name == name);
		}

		public T GetComponent<T>(){
			return components_.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : MonoBehaviour, new(){
			T component = new T();
			component.gameObject = this;
			components_.Add(component);
			return component;
		}

		//calls the method of that name on each component, private ones too, with the value when it takes one
		public void SendMessage(string methodName, object value){
			foreach(MonoBehaviour component in components_){
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method != null){
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[]{ value });
				}
			}
		}
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, object> values_ = new Dictionary<string, object>();

		public static string GetString(string key, string defaultValue){
			object value;
			return values_.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value){
			values_[key] = value;
		}

		public static int GetInt(string key, int defaultValue){
			object value;
			return values_.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value){
			values_[key] = value;
		}
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Only records the index, unlike Unity, which also loads the scene.
		/// </summary>
		public static void LoadLevel(int index){
			loadedLevel = index;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditModeAttribute : Attribute {
	}
}
