// Stands in for the Unity engine: only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
	}

	public class Transform : Component {
		List<Transform> children = new();
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Only appends to the parent's children; unlike Unity, no former parent loses this
		/// transform and no parent is recorded.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
	}

	public class GameObject {
		List<Component> components = new();
		public Transform transform;

		public GameObject() {
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			// Start runs at the next step.
			(component as MonoBehaviour)?.Invoke("Start", 0);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) => Time.due.Enqueue((Action)Delegate.CreateDelegate(typeof(Action), this, methodName), Time.time + time);

		public void CancelInvoke() => Time.due = new(Time.due.UnorderedItems.Where(call => call.Element.Target != this));
	}

	public static class Time {
		public static float time;
		internal static PriorityQueue<Action, float> due = new();

		// Moves the clock on, running the calls that fall due in time order.
		public static void Step(float seconds) {
			float end = time + seconds;
			while (due.TryPeek(out _, out float at) && at <= end) {
				time = at;
				due.Dequeue()();
			}
			time = end;
		}
	}

	public class AudioClip {
		public string name;
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		float end;
		public bool isPlaying => Time.time < end;

		public void Play() {
			end = Time.time + clip.length;
			Console.WriteLine("Playing " + clip.name);
		}

		public void Stop() {
			end = 0;
			Console.WriteLine("Stopped");
		}
	}

	/// <summary>
	/// Unity's Color is a struct of four float channels; here it is an enum of three names.
	/// </summary>
	public enum Color { white, green, red }

	public static class Random {
		public static float value => System.Random.Shared.NextSingle();
	}

	public static class Mathf {
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Color color;
	}

	public class Text : Component {
		public string text;
	}
}
