// A plain stand-in for the Unity engine: only what src/ and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Removes the object at once and accepts only a GameObject; Unity delays destruction to
		/// the end of the frame and also destroys components.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.all.Remove((GameObject)obj);
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new();
		public Transform transform;
		public GameObject()
		{
			all.Add(this);
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject[] FindGameObjectsWithTag(string tag) => all.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Collider : Component { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public record struct Rect(float x, float y, float width, float height);

	public class Camera : Behaviour
	{
		public static Camera main;
		/// <summary>
		/// Not a projection, unlike Unity: the screen point becomes the ray direction unchanged.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position, direction = new Vector3(position.x, position.y, 1) };
	}

	public static class Physics
	{
		/// <summary>
		/// Ignores colliders and only hits the plane y = 0, unlike Unity's raycast.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			float t = -ray.origin.y / ray.direction.y;
			hitInfo = new RaycastHit { point = ray.origin + ray.direction * t };
			return t > 0;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed;
		public void SetDestination(Vector3 target) => destination = target;
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new();
		public HashSet<string> triggers = new();
		public void SetBool(string name, bool value) => bools[name] = value;
		public void SetTrigger(string name) => triggers.Add(name);
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		/// <summary>
		/// The button argument is ignored, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseDown;
	}

	public static class GUI
	{
		public static string pressed;
		public static bool Button(Rect position, string text) => text == pressed;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool loading;
		public static void LoadLevel(int index) => loading = true;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
