// A plain stand-in for the Unity engine; the ground, y = 0, is its only surface.
global using System.Numerics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class UnityNames {
		const float degrees = 180 / MathF.PI;

		extension (Vector3 vector) {
			public float y => vector.Y;
			public static Vector3 up => Vector3.UnitY;
			public static float Angle (Vector3 from, Vector3 to) => MathF.Acos (Math.Clamp (Vector3.Dot (from, to) / from.Length () / to.Length (), -1, 1)) * degrees;
		}

		extension (Quaternion rotation) {
			public Vector3 eulerAngles => new Vector3 (MathF.Asin (-(rotation * Vector3.UnitZ).Y), MathF.Atan2 ((rotation * Vector3.UnitZ).X, (rotation * Vector3.UnitZ).Z), MathF.Atan2 ((rotation * Vector3.UnitX).Y, (rotation * Vector3.UnitY).Y)) * degrees;
			public static Quaternion Euler (float x, float y, float z) => Quaternion.CreateFromYawPitchRoll (y / degrees, x / degrees, z / degrees);
			public static Quaternion LookRotation (Vector3 forward) => Quaternion.CreateFromYawPitchRoll (MathF.Atan2 (forward.X, forward.Z), MathF.Asin (-forward.Y), 0);
			public static Vector3 operator * (Quaternion turn, Vector3 point) => Vector3.Transform (point, turn);
		}
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
		public static float Sin (float f) => MathF.Sin (f);
		public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
	}

	public static class Time { public static float deltaTime, time; }

	public static class Input {
		public static Dictionary<string, float> values = new ();
		public static float GetAxis (string axisName) => values.GetValueOrDefault (axisName);
		public static bool GetButton (string buttonName) => GetAxis (buttonName) != 0;
	}

	public class Object {
		public string name;

		/// <summary>
		/// The clone copies only the name and placement, not components, unlike Unity.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) =>
			new GameObject (original.name + "(Clone)") { transform = new () { position = position, rotation = rotation } };
	}

	public class GameObject : Object {
		public static List<GameObject> all = new ();
		public Transform transform = new ();
		List<Component> components = new ();

		public GameObject (string name) { this.name = name; all.Add (this); }
		public T AddComponent<T> () where T : Component, new () {
			components.Add (new T { gameObject = this });
			return (T) components[^1];
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// Only non-public methods are called here, unlike Unity, which calls them at any access
		/// level.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Vector3 up => rotation * Vector3.UnitY;
		public Vector3 forward => rotation * Vector3.UnitZ;
	}

	public class Rigidbody : Component {
		public float mass;
		public Vector3 force, torque;
		/// <summary>
		/// Pushes are only summed, never moving or turning the body, unlike Unity's physics.
		/// </summary>
		public void AddRelativeForce (Vector3 force) => this.force += force;
		public void AddRelativeTorque (Vector3 torque) => this.torque += torque;
	}

	public class AudioSource : Component {
		public float pitch;
		public int plays;
		public void Play () => plays++;
	}

	public class Light : Component { public float intensity; }
	public class ParticleEmitter : Component { public bool emit; }
	public struct RaycastHit { public Vector3 point, normal; }

	public static class Physics {
		public static Vector3 gravity = new (0, -9.81f, 0);
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit) {
			hit = new () { point = origin - direction * (origin.Y / direction.Y), normal = Vector3.UnitY };
			return origin.Y > 0 && direction.Y < 0;
		}
	}
}
