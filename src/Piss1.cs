/*
 * Runs a timed round. StartGame plays an intro and, after 4 s, repeats Mains and Move every 0.02
 * s. Mains counts the round time and starts GameOver once the static score reaches 10. GameOver
 * stops the round, records the best time through Scores, and then polls EndAnimation for a touch,
 * which runs Restart to begin another round with the same repeating calls. The static gameOver,
 * score and again are flags that other code can read.
 */
using UnityEngine;
using System;
using System.Collections;


[Serializable]
public class Piss1 : MonoBehaviour{
	/// <summary>
	/// Starts true, so until Mains first runs the flag reads as no live round.
	/// </summary>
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
	
	public Piss1 (){}
	public virtual void Start (){}
	public virtual IEnumerator StartGame (){
		// Stops any repeating fade and zeroes fader. GameOver loads the next level only once fader
		// has reached 1.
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
	/// <summary>
	/// Runs every 0.02 s while a round is live. timer grows by that 0.02 s per call, whatever the
	/// frame rate.
	/// </summary>
	public virtual void Mains (){
		water.renderer.enabled = true;
		gameOver = false;
		timer += 0.02f;
		time.GetComponent<TextMesh>().renderer.enabled = true;
		weecolor = new Color(4.17f, 1.16f, 0, 0.9f);
		
		piss.Play();
		
		// A score of 10 or more ends the round, as hits between two calls can take it past 10.
		// gameOver goes true here so code reading the static flag sees the end.
		if (score >= 10)
		{	
			cam.animation.Stop("PissIdle");
			StartCoroutine(GameOver());
			cam.animation.Play("camrestart");
			cam.audio.Stop();
			gameOver = true;
			celebration.Play();
			StartCoroutine(Once());
			advertisement.transform.localScale = new Vector3(6.78f, 8.16f, 11);
		}
		
		
		
		time.GetComponent<TextMesh>().text = timer.ToString("F1");

		if(!(timer >= 25))
		{
		// Colour scales with elapsed time. At timer 7.5 the factor is 0.5, giving (2.085, 0.58, 0,
		// 0.45). From 25 s on, the last colour set is kept.
		water.renderer.material.color = weecolor * timer / 15;
		}
		
	}
	public virtual IEnumerator GameOver (){
		// Cancelling Mains and Move freezes timer and the character, so Scores reads the final
		// round time.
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
		// Scores reads timer, not score, so clearing score here leaves the recorded result
		// unchanged.
		score = 0;
		
		yield return new WaitForSeconds(3);
		
		// Touch polling starts 3 s after the end, every 0.03 s. Scores has already read timer by
		// then, so EndAnimation can reset it.
		InvokeRepeating("EndAnimation", 0.01f, 0.03f);
		water.renderer.enabled = false;
		if(!(fader < 1))
		{
		Application.LoadLevel("pissshitoff");
		}

	}
	public virtual void EndAnimation (){
		// Only exactly one touch counts. Restart cancels this polling, so a held touch starts one
		// restart.
		if(Input.touchCount == 1)
		{
		StartCoroutine(Restart());
		cam.animation.Stop("EndIdle");
		timer = 0;
		endScore.GetComponent<Renderer>().enabled = false;
		highScore.GetComponent<Renderer>().enabled = false;
		}	
	}
	public virtual void Move (){
		// Tilt is divided by 10 per 0.02 s step. A y tilt of 0.5 moves the character 0.05 units
		// along z each call.
		controler = Input.acceleration.y / 10;
		if(dood)
		transform.LookAt(dood.transform);
		
		dood.transform.Translate(Input.acceleration.x / 10, 0, controler);
		// These tests keep x within -2.8 to 2.9 and z from -1 upward. A z past 3.8 is set to 2.79.
		if(!(dood.transform.position.x >= -2.8f))
		{
		var position = dood.transform.position;
		position.x = -2.799f;
		dood.transform.position = position;
		}
		if(!(dood.transform.position.x <= 2.9f))
		{
		var position = dood.transform.position;
		position.x = 2.899f;
		dood.transform.position = position;
		}
		if(!(dood.transform.position.z <= 3.8f))
		{
		var position = dood.transform.position;
		position.z = 2.79f;
		dood.transform.position = position;
		}
		if(!(dood.transform.position.z >= -1))
		{
		var position = dood.transform.position;
		position.z = -0.999f;
		dood.transform.position = position;
		}
	}
	public virtual void Fadeplox (){
		
		// Clamp01 bounds only each step, not fader itself. A 0.02 s frame adds about 0.0133.
		fader += Mathf.Clamp01(Time.deltaTime / 1.5f);
		black = new Color(0, 0, 0, fader);
		fade.renderer.material.color = black;
	}
	public virtual IEnumerator Scores (){
		// Keeps the smallest round time, and a stored 0 counts as no record. With 8.4 stored, a
		// round of 6.2 replaces it and a round of 9.0 does not. Both texts appear 2 s later.
		if(PlayerPrefs.GetFloat("HScore") == 0)	
			PlayerPrefs.SetFloat("HScore", timer);
		else if(!(timer >= PlayerPrefs.GetFloat("HScore", timer)))		
			PlayerPrefs.SetFloat("HScore", timer);
		
		yield return new WaitForSeconds(2);
		
			highScore.GetComponent<TextMesh>().text = PlayerPrefs.GetFloat("HScore").ToString("F1");
		
		
				endScore.GetComponent<TextMesh>().text = timer.ToString("F1");
	}
	public virtual IEnumerator Restart (){
		CancelInvoke("EndAnimation");
		
		cam.animation.Play("camend");
		score = 0;
		again = 1;
		yield return new WaitForSeconds(2);
		
		gameOver = false;
		cam.audio.Play();
		cam.animation.Play("PissIdle");
		piss.Play();
		again = 0;
		character.SetActive(true);
		splash.particleEmitter.emit = true;
		InvokeRepeating("Mains", 0.02f, 0.02f);
		InvokeRepeating("Move", 0.02f, 0.02f);
	}
	/// <summary>
	/// Plays EndIdle 2 s after the round ends. EndAnimation stops this clip when a touch restarts
	/// the round.
	/// </summary>
	public virtual IEnumerator Once (){
		yield return new WaitForSeconds(2);
			
			cam.animation.Play("EndIdle");
		print(score);
	}
}
