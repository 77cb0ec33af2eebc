/*
 * Runs a timed round. StartGame plays a 4 s intro, then schedules Mains and Move every 0.02 s.
 * Mains counts the static timer, shows it and tints the water by it, and once score reaches 10 it
 * starts GameOver. GameOver stops both scheduled calls, shows the end texts, records the best time
 * through Scores and after 3 s schedules EndAnimation. EndAnimation waits for a single touch and
 * starts Restart, which after 2 s schedules Mains and Move again. The static gameOver, again and
 * score are set along this path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Piss2 : MonoBehaviour {
	[NonSerialized]
	public static bool gameOver = true;
	
	public GameObject instructions;
	
	public GameObject dood;
	
	public GameObject splash;
	
	public GameObject character;
	
	public GameObject cam;
	
	public GameObject time;
	
	public GameObject water;
	
	public GameObject endScore;
	
	public GameObject fade;
	
	public GameObject hand;
	
	public GameObject highScore;
	
	public GameObject advertisement;
	
	public float controler;
	
	public GameObject restartFont;
	
	public GameObject logo;
	
	private Color black;
	
	private Color weecolor;
	
	[NonSerialized]
	private static float timer;
	
	public float fader;
	
	[NonSerialized]
	public static int score;
	
	[NonSerialized]
	public static int again;
	
	public ParticleSystem piss;
	
	public GameObject startSound;
	
	public AudioSource celebration;
	
	public virtual void Start() {
		StartCoroutine(StartGame());
	}
	
	public virtual void Mains() {
		water.renderer.enabled = true;
		gameOver = false;
		// timer is static and keeps running across rounds. It is cleared only when a restart touch
		// is read. Each call adds the 0.02 s between calls, whatever the frame rate.
		timer += 0.02f;
		time.GetComponent<TextMesh>().renderer.enabled = true;
		weecolor = new Color(4.17f, 1.16f, 0, 0.9f);
		piss.Play();
		// The round ends once score reaches 10. Hits in frames between two calls can take it past 10.
		if (score >= 10) {
			cam.animation.Stop("PissIdle");
			// GameOver runs up to its first yield before this call continues, so Mains and Move
			// are already cancelled, score is back to 0 and Scores has stored the best time by the
			// next line.
			StartCoroutine(GameOver());
			cam.animation.Play("camrestart");
			cam.audio.Stop();
			gameOver = true;
			celebration.Play();
			StartCoroutine(Once());
			advertisement.transform.localScale = new Vector3(6.78f, 8.16f, 11);
		}
		time.GetComponent<TextMesh>().text = timer.ToString("F1");
		if (!(timer >= 25)) {
			// At timer 7.5 the tint is half of weecolor, and at 15 it is weecolor itself. From 25
			// on it is left at its last value.
			water.renderer.material.color = weecolor * timer / 15;
		}
	}
	
	public virtual IEnumerator GameOver() {
		CancelInvoke("Mains");
		CancelInvoke("Move");
		splash.particleEmitter.emit = false;
		character.SetActive(false);
		time.GetComponent<TextMesh>().renderer.enabled = false;
		highScore.GetComponent<Renderer>().enabled = true;
		endScore.GetComponent<Renderer>().enabled = true;
		restartFont.GetComponent<Renderer>().enabled = true;
		piss.Stop();
		StartCoroutine(Scores());
		score = 0;
		// The end texts stay up for 3 s before touches are read.
		yield return new WaitForSeconds(3);
		InvokeRepeating("EndAnimation", 0.01f, 0.03f);
		water.renderer.enabled = false;
		// Checked only once, 3 s after the round ends: the level loads only if fader is already 1
		// or more then.
		if (!(fader < 1)) {
			Application.LoadLevel("pissshitoff");
		}
	}
	
	public virtual IEnumerator StartGame() {
		CancelInvoke("Fadeplox");
		fader = 0;
		startSound.audio.Play();
		cam.animation.Play("CamStart");
		dood.audio.Play();
		instructions.SetActive(true);
		yield return new WaitForSeconds(4);
		cam.audio.Play();
		cam.animation.Play("PissIdle");
		character.SetActive(true);
		splash.particleEmitter.emit = true;
		InvokeRepeating("Mains", 0.02f, 0.02f);
		InvokeRepeating("Move", 0.02f, 0.02f);
	}
	
	public virtual void EndAnimation() {
		// Exactly one touch. A two-finger touch does not restart.
		if (Input.touchCount == 1) {
			StartCoroutine(Restart());
			cam.animation.Stop("EndIdle");
			timer = 0;
			endScore.GetComponent<Renderer>().enabled = false;
			highScore.GetComponent<Renderer>().enabled = false;
		}
	}
	
	public virtual void Move() {
		// Tilt moves dood in its own local space. For example, a tilt of 0.5 on x moves it 0.05
		// sideways per call.
		controler = Input.acceleration.y / 10;
		if (dood) {
			transform.LookAt(dood.transform);
		}
		dood.transform.Translate(Input.acceleration.x / 10, 0, controler);
		// x is held just inside -2.8 to 2.9.
		if (!(dood.transform.position.x >= -2.8f)) {
			Vector3 position = dood.transform.position;
			position.x = -2.799f;
			dood.transform.position = position;
		}
		if (!(dood.transform.position.x <= 2.9f)) {
			Vector3 position = dood.transform.position;
			position.x = 2.899f;
			dood.transform.position = position;
		}
		// Past 3.8 on z, dood is put back to 2.79, not to the edge. Below -1 it is put at -0.999.
		if (!(dood.transform.position.z <= 3.8f)) {
			Vector3 position = dood.transform.position;
			position.z = 2.79f;
			dood.transform.position = position;
		}
		if (!(dood.transform.position.z >= -1)) {
			Vector3 position = dood.transform.position;
			position.z = -0.999f;
			dood.transform.position = position;
		}
	}
	
	public virtual void Fadeplox() {
		// Each call adds a third of the way to full black per 0.5 s of frame time. For example, a
		// 0.02 s frame adds about 0.0133.
		fader += Mathf.Clamp01(Time.deltaTime / 1.5f);
		black = new Color(0, 0, 0, fader);
		fade.renderer.material.color = black;
	}
	
	public virtual IEnumerator Scores() {
		// An unset key reads 0, so the first finished round always sets the best time.
		if (PlayerPrefs.GetFloat("HScore") == 0) {
			PlayerPrefs.SetFloat("HScore", timer);
		}
		else {
			// A lower time is better. For example, a saved 12.3 is replaced by a time of 10.1.
			if (!(timer >= PlayerPrefs.GetFloat("HScore", timer))) {
				PlayerPrefs.SetFloat("HScore", timer);
			}
		}
		yield return new WaitForSeconds(2);
		highScore.GetComponent<TextMesh>().text = PlayerPrefs.GetFloat("HScore").ToString("F1");
		endScore.GetComponent<TextMesh>().text = timer.ToString("F1");
	}
	
	public virtual IEnumerator Restart() {
		CancelInvoke("EndAnimation");
		cam.animation.Play("camend");
		score = 0;
		// again is 1 only during the 2 s restart camera shot.
		again = 1;
		yield return new WaitForSeconds(2);
		gameOver = false;
		cam.audio.Play();
		cam.animation.Play("PissIdle");
		piss.Play();
		again = 0;
		character.SetActive(true);
		splash.particleEmitter.emit = true;
		// The same scheduling as the end of StartGame. Mains clears gameOver again on its first
		// call.
		InvokeRepeating("Mains", 0.02f, 0.02f);
		InvokeRepeating("Move", 0.02f, 0.02f);
	}
	
	public virtual IEnumerator Once() {
		yield return new WaitForSeconds(2);
		cam.animation.Play("EndIdle");
		print(score);
	}
	
	public virtual void Main() {
	}
}
