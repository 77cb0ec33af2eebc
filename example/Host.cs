// The host's part of the engine's work: frames in real time, taps, touches and particle hits in
// place of a finger and a device, and what the screen would show.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Host {
	public const float Frame = 0.02f;

	// Runs frames for that long, in real time when asked.
	public static void Wait(double seconds, bool realTime) {
		Stopwatch clock = Stopwatch.StartNew();
		for (int frame = 1; frame <= Math.Round(seconds / Frame); frame++) {
			PlayerLoop.RunFrame(Frame);
			int ahead = (int)(frame * Frame * 1000 - clock.ElapsedMilliseconds);
			if (realTime && ahead > 0)
				Thread.Sleep(ahead);
		}
	}

	// One click on the screen over the named object, for one frame.
	public static bool Tap(string name) {
		GameObject target = GameObject.Find(name);
		if (!target)
			return false;
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.leftButtonDown = true;
		PlayerLoop.RunFrame(Frame);
		Input.leftButtonDown = false;
		return true;
	}

	// One finger down for one frame, as long as Piss2's slowest poll (0.03 s) so that it is read.
	public static void Touch() {
		Input.touchCount = 1;
		PlayerLoop.RunFrame(0.03f);
		Input.touchCount = 0;
	}

	// A particle of the stream hits the named object, then a frame runs.
	public static bool Hit(string name, GameObject stream) {
		GameObject target = GameObject.Find(name);
		if (!target)
			return false;
		target.SendMessage("OnParticleCollision", stream);
		PlayerLoop.RunFrame(Frame);
		return true;
	}

	public static string Show() {
		StringBuilder screen = new StringBuilder();
		foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType<TextMesh>().Where(t => t.renderer.enabled))
			screen.AppendLine($"{text.name}: {text.text} {text.color}");
		foreach (SpriteRenderer sprite in UnityEngine.Object.FindObjectsOfType<SpriteRenderer>())
			screen.AppendLine($"{sprite.name}: {sprite.sprite.name}");
		screen.AppendLine("camera: " + Camera.main.transform.position);
		screen.AppendLine("playing: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(a => a.isPlaying).Select(a => a.name)));
		foreach (Piss2 game in UnityEngine.Object.FindObjectsOfType<Piss2>()) {
			screen.AppendLine("dood: " + game.dood.transform.position);
			screen.AppendLine("water: " + game.water.renderer.material.color);
		}
		return screen.ToString();
	}
}
