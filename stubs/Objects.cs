// Stand-in for the Unity engine: objects, components and behaviours, with only the members that
// the scripts in src/ call, plus what the host in example/ needs to build a scene. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// A missing object tests false, as in `if (dood)`.
		public static implicit operator bool(Object o) => !(o is null);

		// The components of type T on active objects, in the order that the objects were made.
		public static T[] FindObjectsOfType<T>() where T : Component =>
			GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// A component answers for its base types too, so a SpriteRenderer is found as a Renderer.
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);

		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public ParticleEmitter particleEmitter => gameObject.particleEmitter;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
	}

	public class Coroutine {
		internal IEnumerator routine;
		internal int resumeFrame;
		internal double resumeTime;
	}

	public class MonoBehaviour : Behaviour {
		class Invocation {
			public string methodName;
			public double due;
			public float rate;
		}

		internal bool started;
		readonly List<Invocation> invocations = new List<Invocation>();
		readonly List<Coroutine> coroutines = new List<Coroutine>();

		public static void print(object message) => Console.WriteLine(message);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			invocations.Add(new Invocation { methodName = methodName, due = Time.now + time, rate = repeatRate });

		public void CancelInvoke(string methodName) => invocations.RemoveAll(i => i.methodName == methodName);
		public bool IsInvoking(string methodName) => invocations.Any(i => i.methodName == methodName);

		// The routine runs at once up to its first yield.
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine coroutine = new Coroutine { routine = routine };
			if (Advance(coroutine))
				coroutines.Add(coroutine);
			return coroutine;
		}

		static bool Advance(Coroutine coroutine) {
			if (!coroutine.routine.MoveNext())
				return false;
			coroutine.resumeFrame = Time.frameCount + 1;
			coroutine.resumeTime = coroutine.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
			return true;
		}

		// Due invocations run as often as their rate fits into the frame.
		internal void RunInvocations() {
			foreach (Invocation invocation in invocations.ToList()) {
				while (invocations.Contains(invocation) && invocation.due <= Time.now + Time.Epsilon) {
					invocation.due += invocation.rate;
					Call(invocation.methodName);
				}
			}
		}

		internal void RunCoroutines() {
			foreach (Coroutine coroutine in coroutines.ToList()) {
				if (Time.frameCount >= coroutine.resumeFrame && Time.now + Time.Epsilon >= coroutine.resumeTime && !Advance(coroutine))
					coroutines.Remove(coroutine);
			}
		}

		// Methods are found by name, as the engine finds Start, Update and messages.
		internal void Call(string methodName, params object[] args) {
			MethodInfo method = GetType()
				.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= args.Length);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args.Take(method.GetParameters().Length).ToArray(), null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 forward = new Vector3(0, 0, 1);

		public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);

		public void LookAt(Transform target) => forward = (target.position - position).normalized;
	}
}
