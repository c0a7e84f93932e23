// Stand-in for the Unity engine: the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine{
	public class GameObject{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Only sets the flag: unlike Unity, it sends no OnEnable or OnDisable to the components.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// Adds the types named by [RequireComponent] first, then runs the new component's Awake and OnEnable.
		public Component AddComponent(Type type){
			foreach(RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)){
				Require(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Invoke(component, "Awake");
			Invoke(component, "OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

		/// <summary>
		/// Reaches components of inactive objects too and ignores a missing receiver, while Unity
		/// skips inactive objects and by default logs an error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			foreach(Component component in components.ToArray()){
				Invoke(component, methodName, value);
			}
		}

		static void Invoke(Component component, string methodName, object value = null){
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if(null != method){
				method.Invoke(component, method.GetParameters().Length > 0 ? new[]{ value } : null);
			}
		}

		void Require(Type type){
			if(null == components.Find(type.IsInstanceOfType)){
				AddComponent(type);
			}
		}

		// For the pool: copies the name, tag and component types.
		public static GameObject Instantiate(GameObject original){
			GameObject copy = new GameObject(original.name){ tag = original.tag };
			original.components.ForEach(component => copy.Require(component.GetType()));
			return copy;
		}
	}

	public class Component{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
	}

	public class MonoBehaviour : Component{}
	public class Collider : Component{}
	public class BoxCollider : Collider{}

	public class Transform : Component{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class RequireComponent : Attribute{
		public Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	public struct Vector3{
		public float x, y, z;
		public static readonly Vector3 zero;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion{ public static readonly Quaternion identity; }

	public struct Rect{ public Rect(float x, float y, float width, float height){} }

	public static class Debug{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Log(message);
	}

	public static class Random{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// Settable and moved only by the host, where Unity's is read-only and advances each frame.
	/// </summary>
	public static class Time{ public static float time; }
	public static class Application{ public static bool isEditor; }
	public static class Screen{ public static int width = 1920, height = 1080; }

	public static class PlayerPrefs{
		static Dictionary<string, float> floats = new();
		public static float GetFloat(string key, float defaultValue = 0) => floats.GetValueOrDefault(key, defaultValue);
		public static void SetFloat(string key, float value) => floats[key] = value;
	}

	public class GUIStyle{ public int fontSize; }
	public class GUISkin{ public GUIStyle label = new(), button = new(); }

	public static class GUI{
		public static GUISkin skin = new();
		// The host sets the button it clicks this frame, and reads what the frame drew.
		public static string clicked;
		public static List<string> drawn = new();

		public static bool Button(Rect position, string text){
			drawn.Add("[" + text.Trim() + "]");
			return text.Trim() == clicked;
		}

		public static void Label(Rect position, string text) => drawn.Add(text);
	}

	public static class Social{
		public static SocialPlatforms.ISocialPlatform Active;
		public static SocialPlatforms.ILocalUser localUser => Active.localUser;
	}
}

namespace UnityEngine.SocialPlatforms{
	public interface ISocialPlatform{ ILocalUser localUser{ get; } }

	public interface ILocalUser{
		string userName{ get; }
		bool authenticated{ get; }
	}
}
