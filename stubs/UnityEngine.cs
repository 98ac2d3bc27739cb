// Stand-in for the Unity engine, which is not here: only the members these scripts call, plus what the
// host (example/, tests/) needs to run them. It renders nothing; Gizmos and Debug write lines to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a null reference gives false here; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag;
		public Transform transform { get; }

		/// <summary>
		/// The argument sets the tag here, while Unity's constructor argument sets the name and
		/// leaves the tag Untagged.
		/// </summary>
		public GameObject(string tag = "Untagged")
		{
			this.tag = tag;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		/// <summary>
		/// Unity calls Awake and OnEnable during AddComponent on an active object; this stub calls
		/// nothing, so the host sends those messages itself.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);

		/// <summary>
		/// Calls the named method, public or private, on each component that has it, as the engine calls its messages.
		/// </summary>
		public void SendMessage(string methodName)
		{
			// A method name that no component has is skipped silently here; Unity's SendMessage
			// logs an error by default when nothing receives it.
			foreach (Component c in components.ToArray())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(c, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;

		/// <summary>
		/// Degrees, each kept from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Mathf.Repeat(value.x), Mathf.Repeat(value.y), Mathf.Repeat(value.z));
		}

		Quaternion rotation => Quaternion.Euler(angles.x, angles.y, angles.z);
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * new Vector3(0, 1, 0);
		public Vector3 right => rotation * new Vector3(1, 0, 0);

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = MathF.Atan2(d.x, d.z), pitch = MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z));
			eulerAngles = new Vector3(pitch * Mathf.Rad2Deg, yaw * Mathf.Rad2Deg, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 forward => new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>
	/// Kept as Euler angles; turns a vector about z first, then x, then y (left-handed, y up, z forward).
	/// </summary>
	public struct Quaternion
	{
		float x, y, z;

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { x = x, y = y, z = z };

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Turn(ref v.x, ref v.y, q.z);
			Turn(ref v.y, ref v.z, q.x);
			Turn(ref v.z, ref v.x, q.y);
			return v;
		}

		static void Turn(ref float p, ref float q, float degrees)
		{
			float c = MathF.Cos(degrees * Mathf.Deg2Rad), s = MathF.Sin(degrees * Mathf.Deg2Rad);
			(p, q) = (p * c - q * s, p * s + q * c);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;

		internal static float Repeat(float degrees) => (degrees % 360 + 360) % 360;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		/// <summary>
		/// Like Lerp, but goes the short way round the circle.
		/// </summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a);
			return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Settable here so hosts can choose the frame step; in Unity Time.deltaTime and Screen's
		/// width and height are read-only.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>
		/// Screen (0,0) is bottom-left; z is the distance along the camera's forward.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float halfHeight = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2) * p.z;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return transform.position + transform.forward * p.z
				+ transform.right * ((p.x / Screen.width * 2 - 1) * halfWidth)
				+ transform.up * ((p.y / Screen.height * 2 - 1) * halfHeight);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}

	public class AudioSource : Behaviour
	{
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color blue => new Color(0, 0, 1, 1);

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"Gizmos.DrawLine {color} {from} {to}");
		public static void DrawSphere(Vector3 center, float radius) => Console.WriteLine($"Gizmos.DrawSphere {color} {center} {radius}");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
