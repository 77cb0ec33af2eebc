/*
 * Drives the Piss2 scene in simulated time by waiting, running frames, faking tilt, target hits
 * and touches, and then checks visible objects, the score and the saved best time. The constructor
 * resets these statics before building the scene because they outlive each test instance. A round
 * is the intro, then ten hits, then an end screen that accepts a restart touch.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class PissSceneTests {
	readonly Piss2 game;

	// Each run of the program starts with the round's statics at rest and the device level.
	public PissSceneTests() {
		PlayerPrefs.UseFile(null);
		Piss2.score = 0;
		// timer is private, so reflection is the only way to zero it from here.
		typeof(Piss2).GetField("timer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0f);
		Input.acceleration = new Vector3(0, 0, 0);
		game = Scenes.Piss();
	}

	static string Text(GameObject g) => g.GetComponent<TextMesh>().text;

	// The intro, then ten hits on the target.
	void PlayRound() {
		Host.Wait(5, false);
		for (int i = 0; i < 10; i++)
			Host.Hit("target", game.gameObject);
	}

	[Fact]
	public void RoundStartsWithTheIntroThenTheTimerAndTint() {
		Host.Wait(1, false);
		Assert.True(game.instructions.activeSelf && game.startSound.audio.isPlaying);
		Assert.False(game.time.renderer.enabled);
		Host.Wait(4, false);
		Assert.True(game.time.renderer.enabled && game.water.renderer.enabled);
		Assert.Equal("1.0", Text(game.time));
		float tint = game.water.renderer.material.color.r;
		Assert.InRange(tint, 0.25f, 0.3f);
		Host.Wait(1, false);
		Assert.Equal("2.0", Text(game.time));
		// A red channel that rises between seconds one and two shows the tint tracks the running
		// time.
		Assert.True(game.water.renderer.material.color.r > tint);
	}

	[Fact]
	public void AtSixtyFramesASecondTheTimerKeepsTimeAndAStreamHeldOnTheTargetEndsTheRound() {
		Host.Wait(4, false);
		for (int i = 0; i < 65; i++)
			PlayerLoop.RunFrame(1 / 60f);
		Assert.Equal("1.0", Text(game.time));
		// From here the tenth hit lands in a frame in which Mains is not called.
		for (int i = 0; i < 20; i++) {
			GameObject.Find("target").SendMessage("OnParticleCollision", game.gameObject);
			PlayerLoop.RunFrame(1 / 60f);
		}
		Assert.True(game.celebration.isPlaying);
	}

	[Fact]
	public void TiltMovesDoodATenthEachTick() {
		Host.Wait(4.1, false);
		Input.acceleration = new Vector3(1, 0.5f, 0);
		Host.Wait(0.2, false);
		// A tilt of 1 that gives a full unit in 0.2 s means ten ticks of a tenth each.
		Assert.Equal(1f, game.dood.transform.position.x, 3);
		Assert.Equal(0.5f, game.dood.transform.position.z, 3);
	}

	[Theory]
	[InlineData(-2.75f, 0f, -1f, 0f, -2.799f, 0f)]
	[InlineData(2.85f, 0f, 1f, 0f, 2.899f, 0f)]
	[InlineData(0f, 3.75f, 0f, 1f, 0f, 2.79f)]
	[InlineData(0f, -0.95f, 0f, -1f, 0f, -0.999f)]
	public void DoodStaysInsideTheBounds(float x, float z, float tiltX, float tiltY, float endX, float endZ) {
		Host.Wait(4.1, false);
		game.dood.transform.position = new Vector3(x, 0, z);
		Input.acceleration = new Vector3(tiltX, tiltY, 0);
		Host.Wait(Host.Frame, false);
		Assert.Equal(endX, game.dood.transform.position.x, 3);
		Assert.Equal(endZ, game.dood.transform.position.z, 3);
	}

	[Fact]
	public void TenthHitEndsTheRoundAndShowsTheBestTime() {
		Host.Wait(5, false);
		for (int i = 0; i < 9; i++)
			Host.Hit("target", game.gameObject);
		Assert.Equal(9, Piss2.score);
		Host.Hit("target", game.gameObject);
		Assert.True(game.celebration.isPlaying);
		Assert.False(game.time.renderer.enabled);
		string best = PlayerPrefs.GetFloat("HScore").ToString("F1");
		Assert.Equal("1.2", best);
		Host.Wait(2, false);
		Assert.Equal((best, best), (Text(game.highScore), Text(game.endScore)));
	}

	[Theory]
	[InlineData(0f, 1.18f)]
	[InlineData(0.5f, 0.5f)]
	[InlineData(100f, 1.18f)]
	public void BestTimeIsReplacedOnlyByALowerOneAndASavedZeroCountsAsNone(float saved, float best) {
		PlayerPrefs.SetFloat("HScore", saved);
		PlayRound();
		Assert.Equal(best, PlayerPrefs.GetFloat("HScore"), 2);
	}

	[Fact]
	public void TouchAfterTheEndStartsTheNextRoundFromZero() {
		PlayRound();
		// 3.1 s passes the three-second lockout, so this touch restarts.
		Host.Wait(3.1, false);
		Host.Touch();
		Assert.False(game.endScore.renderer.enabled);
		Host.Wait(2.5, false);
		Assert.True(game.time.renderer.enabled);
		Assert.Equal("0.5", Text(game.time));
	}

	[Fact]
	public void RestartNeedsExactlyOneTouchFromThreeSecondsAfterTheEnd() {
		PlayRound();
		// This touch comes too early, and the later two-finger touch is rejected, so the end
		// screen stays up.
		Host.Wait(2.5, false);
		Host.Touch();
		Host.Wait(0.6, false);
		Input.touchCount = 2;
		Host.Wait(0.1, false);
		Input.touchCount = 0;
		Host.Wait(2.5, false);
		Assert.True(game.endScore.renderer.enabled);
		Assert.False(game.time.renderer.enabled);
	}
}
