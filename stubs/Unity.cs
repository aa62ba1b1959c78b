// A plain stand-in for the Unity engine, not Unity: only the members the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2 { public float x, y; public static Vector2 zero => default; }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 zero => default;
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";

		// A critically damped spring over Time.deltaTime.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			float omega = 2f / smoothTime, t = Time.deltaTime, decay = (float)Math.Exp(-omega * t);
			Vector3 offset = current - target, drive = currentVelocity + offset * omega;
			Vector3 next = (offset + drive * t) * decay;
			currentVelocity = (currentVelocity - drive * (omega * t)) * decay;
			return target + next;
		}
	}

	public struct Quaternion { }
	public struct Rect { public float width; }
	public class Gradient { }
	public class Texture2D { }
	public class ScriptableObject { }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class CreateAssetMenuAttribute : Attribute { }

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Time
	{
		public static float timeScale = 1, fixedDeltaTime = 0.02f, deltaTime;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new(); // set by the host
		/// <summary>
		/// An axis the host never set reads 0 here; Unity throws an ArgumentException for an axis
		/// not set up in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public class Object
	{
		/// <summary>
		/// Removes the component at once; Unity's Destroy takes effect only after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Component component)
		{
			component.gameObject.components.Remove(component);
			MonoBehaviour.live.Remove(component as MonoBehaviour);
		}

		public static Object[] FindObjectsOfType(Type type) => MonoBehaviour.live.Where(type.IsInstanceOfType).ToArray();
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectsOfType(typeof(T)).FirstOrDefault();
	}

	public class GameObject
	{
		internal List<Component> components = new();
		List<GameObject> children = new();
		public Transform transform;

		public GameObject(GameObject parent = null)
		{
			transform = AddComponent<Transform>();
			parent?.children.Add(this);
		}

		// A script wakes (Awake) as it is added.
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour script)
			{
				MonoBehaviour.live.Add(script);
				script.Call("Awake");
			}
			return component;
		}

		internal T Find<T>() => components.OfType<T>().Concat(children.Select(c => c.Find<T>())).FirstOrDefault(c => c != null);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => gameObject.Find<T>();
	}

	public class Transform : Component
	{
		/// <summary>
		/// Position, local position and forward are separate stored fields here: forward stays (0,
		/// 0, 1) and a child's position does not follow its parent, whereas Unity derives them from
		/// rotation and hierarchy.
		/// </summary>
		public Vector3 position, localPosition, forward = new Vector3(0, 0, 1);
		public Quaternion localRotation;
	}

	public class RectTransform : Transform
	{
		public enum Axis { Horizontal }
		public Rect rect;
		public Vector2 anchoredPosition;
		public void SetSizeWithCurrentAnchors(Axis axis, float size) => rect.width = size;
	}

	public class Camera : Component { }

	public class MonoBehaviour : Component
	{
		internal static List<MonoBehaviour> live = new();
		internal bool started;

		// Calls the method of that name, also private or a base class's, as Unity does.
		internal void Call(string name)
		{
			for (var type = GetType(); type != null; type = type.BaseType)
			{
				var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(this, null);
					return;
				}
			}
		}
	}

	// The Unity player's part: a new run, its frames and its quit.
	public static class Player
	{
		public static void Boot()
		{
			MonoBehaviour.live.Clear();
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
		}

		static void CallAll(string name)
		{
			foreach (var script in MonoBehaviour.live.ToArray().Where(MonoBehaviour.live.Contains))
			{
				if (!script.started && name == "Update")
				{
					script.started = true;
					script.Call("Start");
				}
				script.Call(name);
			}
		}

		// A frame: Start before a script's first Update, then Update and LateUpdate.
		public static void Frame(float seconds)
		{
			// The frame length is used as given, while Unity caps Time.deltaTime at
			// Time.maximumDeltaTime.
			Time.deltaTime = seconds * Time.timeScale;
			CallAll("Update");
			CallAll("LateUpdate");
		}

		public static void Quit() => CallAll("OnApplicationQuit");
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public RectTransform rectTransform => GetComponent<RectTransform>(); }
	public class Text : Component { public string text; }
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.Component { public string text; }
}
