// Stand-in for the Unity engine: the components and values that the scripts in src/ use. Nothing is
// drawn or heard; each keeps the state that the scripts set, for the host to show. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				return length == 0 ? this : new Vector3(x / length, y / length, z / length);
			}
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public static Color operator *(Color c, float f) => new Color(c.r * f, c.g * f, c.b * f, c.a * f);
		public static Color operator /(Color c, float f) => new Color(c.r / f, c.g / f, c.b / f, c.a / f);
		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AnimationState {
		public float time;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip = "";
		public bool isPlaying;

		/// <summary>
		/// An unknown name here makes and keeps a new state, unlike Unity, which gives null for a
		/// clip that the Animation does not have.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

		public void Play() => isPlaying = true;

		public void Play(string animation) {
			clip = animation;
			isPlaying = true;
		}

		public void Stop(string animation) {
			if (clip == animation)
				isPlaying = false;
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	// The camera looks straight down; a screen pixel is a hundredth of a unit, and the screen's
	// point (0, 0) lies under the camera.
	public class Camera : Behaviour {
		/// <summary>
		/// Camera.main here is the first Camera on an active object, in the order the objects were
		/// made, with no tag check, unlike Unity, which looks for an enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => GameObject.all.Where(g => g.activeSelf).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(transform.position + new Vector3(position.x / 100, 0, position.y / 100), new Vector3(0, -1, 0));

		public Vector3 WorldToScreenPoint(Vector3 position) =>
			new Vector3((position.x - transform.position.x) * 100, (position.z - transform.position.z) * 100, transform.position.y - position.y);
	}

	public static class Physics {
		// The nearest enabled collider of an active object along the ray; a collider is the box
		// of its object's scale around its position.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			// Every collider here is its object's scaled box, whatever its kind, unlike Unity,
			// which tests each collider's real shape.
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject g in GameObject.all.Where(g => g.activeSelf)) {
				Collider collider = g.collider;
				float distance;
				if (collider != null && collider.enabled && Enters(ray, g.transform, out distance) && distance <= maxDistance && distance < hitInfo.distance)
					hitInfo = new RaycastHit { collider = collider, distance = distance };
			}
			return hitInfo.collider != null;
		}

		static bool Enters(Ray ray, Transform box, out float distance) {
			float near = 0, far = float.MaxValue;
			distance = 0;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] centre = { box.position.x, box.position.y, box.position.z };
			float[] half = { box.localScale.x / 2, box.localScale.y / 2, box.localScale.z / 2 };
			for (int i = 0; i < 3; i++) {
				float low = centre[i] - half[i] - origin[i], high = centre[i] + half[i] - origin[i];
				if (direction[i] == 0) {
					if (low > 0 || high < 0)
						return false;
					continue;
				}
				float t1 = low / direction[i], t2 = high / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}
}
