// Stand-in for the Unity engine: its player loop, time, input, saved preferences and small helpers,
// with only the members that the scripts in src/ call, plus what the host sets. Not the engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	// The engine's own part: the host runs frames through it.
	public static class PlayerLoop {
		// Forgets every object and starts time again, for a new scene.
		public static void Reset() {
			GameObject.all.Clear();
			Time.now = 0;
			Time.frameCount = 0;
			Time.deltaTime = 0;
		}

		// One frame: new behaviours start, then Update, due invocations and due coroutines.
		public static void RunFrame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.now += deltaTime;
			Time.frameCount++;
			List<MonoBehaviour> behaviours = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			List<MonoBehaviour> live = behaviours.Where(b => b.gameObject.activeSelf).ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in live)
				behaviour.Call("Update");
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.RunInvocations();
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.RunCoroutines();
		}
	}

	public static class Time {
		internal const double Epsilon = 1e-5;
		internal static double now;
		internal static int frameCount;
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// The host sets the input; a click lasts the frame that it sets it for.
	public static class Input {
		public static bool leftButtonDown;
		public static Vector3 mousePosition;
		public static int touchCount;
		public static Vector3 acceleration;

		public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
	}

	public static class Mathf {
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Application {
		public static string loadedLevel;

		// No scene is loaded; the name is printed and kept.
		public static void LoadLevel(string name) {
			loadedLevel = name;
			Console.WriteLine("LoadLevel " + name);
		}
	}

	// Values are kept in a text file, one "key<TAB>type<TAB>value" a line, written on each change.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		// Reads the saved values from the file, or starts empty with no file when path is null.
		public static void UseFile(string path) {
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path))
				return;
			foreach (string[] parts in File.ReadAllLines(path).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3)) {
				values[parts[0]] = parts[1] switch {
					"int" => int.Parse(parts[2], CultureInfo.InvariantCulture),
					"float" => float.Parse(parts[2], CultureInfo.InvariantCulture),
					_ => parts[2],
				};
			}
		}

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteAll() {
			values.Clear();
			Save();
		}

		static void Set(string key, object value) {
			if (values.TryGetValue(key, out object old) && old.Equals(value))
				return;
			values[key] = value;
			Save();
		}

		static void Save() {
			if (file == null)
				return;
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value switch {
				int i => "int\t" + i.ToString(CultureInfo.InvariantCulture),
				float f => "float\t" + f.ToString(CultureInfo.InvariantCulture),
				_ => "string\t" + p.Value,
			}));
		}
	}
}
