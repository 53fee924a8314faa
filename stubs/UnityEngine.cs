// A plain stand-in for the Unity engine, with only what src/ and Game.cs use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public static List<GameObject> scene = new();
		public string name, tag;
		public bool active = true;
		public GameObject parent;
		public List<Component> components;

		public GameObject(string name, params Component[] parts)
		{
			this.name = name;
			components = parts.Prepend(new Transform()).ToList();
			components.ForEach(part => part.gameObject = this);
			scene.Add(this);
		}

		public Transform transform => (Transform) components[0];

		/// <summary>
		/// Searches the whole scene, inactive objects included, while Unity's GameObject.Find
		/// returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public void SendMessage(string method, object value = null)
		{
			// Finds only public methods and skips silently when none match; Unity also calls
			// non-public ones and by default logs an error when nothing receives the message.
			foreach (var part in components) part.GetType().GetMethod(method)?.Invoke(part, value == null ? null : new[] { value });
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => (Rigidbody2D) GetComponent(typeof(Rigidbody2D));
		public bool active { get => gameObject.active; set => gameObject.active = value; }

		public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);

		/// <summary>
		/// Removes at once, and only direct children; Unity destroys after the current frame's
		/// updates, along with all descendants.
		/// </summary>
		public static void Destroy(GameObject target) => GameObject.scene.RemoveAll(o => o == target || o.parent == target);

		public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Copy(original, null).transform.position = position;

		static GameObject Copy(GameObject original, GameObject parent)
		{
			// Copies always start active, while Unity's Instantiate keeps the original's active
			// state.
			var copy = new GameObject(original.name, original.components.Skip(1).Select(part => (Component) part.MemberwiseClone()).ToArray()) { tag = original.tag, parent = parent };
			GameObject.scene.FindAll(o => o.parent == original).ForEach(child => Copy(child, copy));
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		public (string method, float time, float rate) invoke;
		public void InvokeRepeating(string method, float time, float repeatRate) => invoke = (method, time, repeatRate);
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale, force;
		public void AddForce(Vector2 push) => force += push.y;
	}

	public class Collider2D : Component;
	public class GUIStyle;
	public record Collision2D(GameObject gameObject);
	public record AudioClip(string name);
	public record struct Vector2(float x, float y);
	public record struct Vector3(float x, float y, float z);
	public record struct Rect(float x, float y, float width, float height);

	public struct Quaternion { public static Quaternion identity; }

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector2? click;
		public static KeyCode? key;
		public static bool GetMouseButtonDown(int button) => click != null;
		public static bool GetKey(KeyCode code) => code == key;
	}

	public static class GUI
	{
		public static List<string> labels = new();
		public static void Label(Rect rect, string text, GUIStyle style) => labels.Add(text);
		public static bool Button(Rect rect, string text, GUIStyle style) => Input.click is Vector2 c && c.x >= rect.x && c.x < rect.x + rect.width && c.y >= rect.y && c.y < rect.y + rect.height;
	}

	public static class Application
	{
		public static bool quit;
		public static string level;
		public static void Quit() => quit = true;
		public static void LoadLevel(string name) => level = name;
	}

	public static class Screen
	{
		public static int width, height;
		public static void SetResolution(int width, int height, bool fullscreen) => (Screen.width, Screen.height) = (width, height);
	}

	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine(clip.name);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * random.NextSingle();
	}
}
