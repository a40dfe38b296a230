// Stands in for Unity: what src/Assets calls, a frame loop on standard input, physics on level ground.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public class Transform
	{
		public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition => position;
		public Vector3 forward
		{
			get
			{
				float x = eulerAngles.x * MathF.PI / 180, y = eulerAngles.y * MathF.PI / 180;
				return new Vector3(MathF.Cos(x) * MathF.Sin(y), -MathF.Sin(x), MathF.Cos(x) * MathF.Cos(y));
			}
		}
		public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new();
		public List<Component> components = new();
		public GameObject(string name) { this.name = name; Scene.Objects.Add(this); }
		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components.Last();
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it after the current frame.
		/// </summary>
		public static void Destroy(GameObject gameObject) => Scene.Objects.Remove(gameObject);
	}

	public enum ForceMode { Impulse, Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + (mode == ForceMode.Impulse ? force : force * Time.deltaTime);
	}

	public class SphereCollider : Component { public float radius = 0.5f; }

	public class Collision { public GameObject gameObject; }

	public struct RaycastHit { public float distance; }

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => SphereCast(origin, 0, direction, out hitInfo, maxDistance);
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			// Only the ground plane at y 0 can be hit, unlike Unity, which tests scene colliders.
			hitInfo = new RaycastHit { distance = (origin.y - radius) / -direction.y };
			return direction.y < 0 && hitInfo.distance <= maxDistance;
		}
	}

	public enum KeyCode { LeftControl, W }

	public static class Input
	{
		internal static string[] words;
		/// <summary>
		/// Mouse X reads the line's first word and any other axis name reads the second, unlike
		/// Unity's configured input axes.
		/// </summary>
		public static float GetAxis(string axisName) => float.Parse(words[axisName == "Mouse X" ? 0 : 1]);
		public static bool GetMouseButtonDown(int button) => words.Contains("click");
		/// <summary>
		/// True on each frame the key's word is present, unlike Unity, which reports only the frame
		/// the key goes down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => GetKey(key);
		public static bool GetKey(KeyCode key) => words.Contains(key.ToString());
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor { public static CursorLockMode lockState; }

	public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

	public static class Time { public static float deltaTime = 0.02f; }

	public static class Scene
	{
		public static List<GameObject> Objects = new();

		public static void Run(Action afterFrame)
		{
			Send("Start", Objects);
			for (string line; (line = Console.ReadLine()) != null; afterFrame())
			{
				Input.words = line.Split();
				Send("FixedUpdate", Objects);
				Step();
				Send("Update", Objects);
			}
			Objects.Clear();
		}

		static void Send(string message, IEnumerable<GameObject> gameObjects, params object[] arguments)
		{
			foreach (var script in gameObjects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, arguments);
		}

		static List<T> All<T>() => Objects.SelectMany(o => o.components.OfType<T>()).ToList();

		static void Step()
		{
			foreach (var body in All<Rigidbody>())
			{
				body.velocity.y -= 9.81f * Time.deltaTime;
				var position = body.transform.position + body.velocity * Time.deltaTime;
				float radius = body.GetComponent<SphereCollider>().radius;
				if (position.y < radius) (position.y, body.velocity.y) = (radius, 0);
				body.transform.position = position;
				foreach (var other in All<SphereCollider>().Where(collider => collider.gameObject != body.gameObject))
				{
					var offset = other.transform.position - position;
					float reach = radius + other.radius;
					// Sent on every frame of overlap, unlike Unity, which sends it once when
					// contact begins.
					if (offset.x * offset.x + offset.y * offset.y + offset.z * offset.z < reach * reach)
						Send("OnCollisionEnter", new[] { other.gameObject }, new Collision { gameObject = body.gameObject });
				}
			}
		}
	}
}
