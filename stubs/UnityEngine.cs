// Stand-in for the Unity engine: only what src/ and example/ call.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Imitates Unity, except that Destroy and SetActive do nothing, where Unity removes or
	/// deactivates the object, and Screen.width stays 0, not the screen's width.
	/// </summary>
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) {} }
	public enum TextureFormat { RGB24 }
	public class Shader {}
	public class Texture { public int width, height; }
	public class Texture2D : Texture {
		/// <summary>
		/// Ignores its arguments: width and height stay 0 until LoadImageIntoTexture, whereas
		/// Unity's constructor sets them.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) {}
	}
	public class Material { public Texture mainTexture; }
	public static class Screen { public static int width; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Application { public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url); }

	public class Transform {
		public GameObject gameObject;
		public Transform parent;
		public Transform transform => this;
		public string name { get => gameObject.name; set => gameObject.name = value; }
	}

	public class GameObject {
		public string name;
		public Transform transform;
		List<MonoBehaviour> components = new List<MonoBehaviour>();
		public GameObject(string name) { this.name = name; transform = new Transform { gameObject = this }; }
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public MonoBehaviour GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : MonoBehaviour => (T)GetComponent(typeof(T));
		public void SetActive(bool value) {}
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		public static void print(object message) => Debug.Log(message);
		public static void Destroy(object obj) {}
		// Runs the coroutine through at once; as in Unity, an exception ends it and is logged.
		public void StartCoroutine(IEnumerator routine) {
			try { while (routine.MoveNext()) {} } catch (Exception e) { Debug.Log(e); }
		}
	}

	public class WWW {
		public string text = "";
		byte[] bytes;
		public WWW(string url) {
			try { bytes = new HttpClient().GetByteArrayAsync(url).Result; text = System.Text.Encoding.UTF8.GetString(bytes); } catch {}
		}
		// A PNG's width and height stand at bytes 16 and 20, in its IHDR header.
		public void LoadImageIntoTexture(Texture2D texture) {
			texture.width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16));
			texture.height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20));
		}
	}
}
