// Stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class MonoBehaviour : Component { }
	public class Transform : Component { public Transform parent; }
	public class Animation : Component { }
	public class Collider2D : Component { }
	public class BoxCollider2D : Collider2D { public bool isTrigger; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class TextMesh : Component { public Color color = Color.white; }

	public class GameObject
	{
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public GameObject() { transform = AddComponent<Transform>(); }

		public T AddComponent<T>() where T : Component => (T)Add(typeof(T));
		Component Add(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var t in r.Types)
					if (Get(t) == null) Add(t);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		Component Get(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() => (T)(object)Get(typeof(T));

		/// <summary>
		/// A method name that no component defines is skipped silently in this stub, unlike Unity,
		/// whose default option logs an error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(c, value == null ? null : new[] { value });
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();
		public static int StringToHash(string name) => name.GetHashCode();
		public void SetBool(int id, bool value) => bools[id] = value;
		public bool GetBool(string name) => bools.TryGetValue(StringToHash(name), out var b) && b;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color blue => new Color(0, 0, 1, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	/// <summary>
	/// Both methods only print the call, unlike Unity, which loads the scene or opens the address.
	/// </summary>
	public static class Application
	{
		public static void LoadLevel(int index) => Console.WriteLine("Application.LoadLevel " + index);
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		/// <summary>Set by the host once a frame: the buttons held in this frame.</summary>
		public static void Hold(IEnumerable<string> buttons) { before = held; held = new HashSet<string>(buttons); }
		/// <summary>
		/// A button name that was never set up gives false in this stub, unlike Unity, which
		/// throws.
		/// </summary>
		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !before.Contains(buttonName);
		public static bool GetButtonUp(string buttonName) => before.Contains(buttonName) && !held.Contains(buttonName);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type[] Types;
		public RequireComponent(params Type[] types) { Types = types; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
