/*
 * A skill upgrade timed by the wall clock. A tap over the collider named "Skills" spends one
 * Charatcer energy, stores startTime and starts Upgrading. Upgrading sets skillExp to the seconds
 * since startTime, so progress does not depend on frame rate or missed calls. When skillExp
 * reaches the saved skillNextLevelExp, the level rises and money is paid from the saved range.
 * Energy comes back, the range and the target grow, and character experience is awarded. SetPrefs
 * saves every 0.02 s and always writes skillExp as closeCurrentExp. Start and OnApplicationResume
 * read closeCurrentExp to decide whether to resume Upgrading or wait for taps.
 */
using System;
using UnityEngine;

[Serializable]
public class Skills : MonoBehaviour {
	public int skillLevel;
	
	public float skillExp;
	
	[NonSerialized]
	public static float skillNextLevelExp;
	
	public float showskillnecexp;
	
	public int characterExpGained;
	
	public TextMesh levelText;
	
	public GameObject progressBar;
	
	public TextMesh expText;
	
	public int minmoney;
	
	public int maxmoney;
	
	public DateTime startTime;
	
	public DateTime progressTime;
	
	private bool tapped;
	
	public virtual void Start() {
		// SetPrefs saves only a higher target, so a larger saved target is kept.
		skillNextLevelExp = 5;
		// A saved closeCurrentExp above 1 means a skill was mid-upgrade when last saved, so resume
		// it from that progress.
		if (!(PlayerPrefs.GetFloat("closeCurrentExp") <= 1)) {
			InvokeRepeating("Upgrading", 0.02f, 0.02f);
			// Upgrading replaces skillExp on its first call. The resumed progress comes from
			// startTime instead.
			skillExp = PlayerPrefs.GetFloat("timeDifference");
			// Sets startTime back by the saved progress. For example, a saved 30 places it 30 s
			// ago, and Upgrading shows 30 plus the time since.
			startTime = System.DateTime.Now.AddSeconds(-PlayerPrefs.GetFloat("closeCurrentExp"));
		}
		else {
			if (!(PlayerPrefs.GetFloat("closeCurrentExp") <= 1) && !(PlayerPrefs.GetFloat("closeCurrentExp") + PlayerPrefs.GetFloat("timeDifference") <= PlayerPrefs.GetFloat("skillNextLevelExp"))) {
				skillExp = PlayerPrefs.GetFloat("skillNextLevelExp") - 1.5f;
				InvokeRepeating("Upgrading", 0.02f, 0.02f);
			}
			else {
				InvokeRepeating("ButtonStart", 0.02f, 0.02f);
			}
		}
		// Scheduled on every path, so saving runs in both states.
		InvokeRepeating("SetPrefs", 0.02f, 0.02f);
	}
	
	/// <summary>
	/// A press lasts one frame, and ButtonStart runs every 0.02 s rather than every frame, so a
	/// press made while ButtonStart is scheduled is kept for its next run.
	/// </summary>
	public virtual void Update() {
		if (Input.GetMouseButtonDown(0) && IsInvoking("ButtonStart")) {
			tapped = true;
		}
	}
	
	public virtual void ButtonStart() {
		levelText.text = "Level :" + PlayerPrefs.GetInt("skillLevel").ToString("F0");
		expText.text = skillExp + " / " + PlayerPrefs.GetFloat("skillNextLevelExp").ToString("F0");
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100)) {
			if (hit.collider.name == "Skills") {
				if (tapped) {
					// Energy is the only cost here, and no money is taken.
					if (Charatcer.energy > 0) {
						Charatcer.energy = (Charatcer.energy - 1);
						startTime = System.DateTime.Now;
						InvokeRepeating("Upgrading", 0.02f, 0.02f);
					}
				}
			}
		}
		tapped = false;
	}
	
	public virtual void Upgrading() {
		CancelInvoke("ButtonStart");
		progressTime = System.DateTime.Now;
		// For example, a startTime 7.5 s ago gives 7.5.
		skillExp = (float)(progressTime - startTime).TotalSeconds;
		levelText.text = "Level :" + PlayerPrefs.GetInt("skillLevel").ToString("F0");
		expText.text = skillExp.ToString("f0") + " / " + PlayerPrefs.GetFloat("skillNextLevelExp").ToString("F0");
		progressBar.animation["ProgressBar"].time = skillExp / PlayerPrefs.GetFloat("skillNextLevelExp");
		progressBar.animation.Play();
		if (!(skillExp < PlayerPrefs.GetFloat("skillNextLevelExp"))) {
			print("success");
			// Built from the saved level, not from the field.
			skillLevel = (PlayerPrefs.GetInt("skillLevel") + 1);
			// With int arguments the upper bound is excluded: min 10 and max 20 pay 10 to 19.
			Charatcer.money += UnityEngine.Random.Range(PlayerPrefs.GetInt("minmoney"), PlayerPrefs.GetInt("maxmoney"));
			// Adds 1.9 times the saved value to the field. For example, 10 with a saved 10 gives
			// 29, truncated to an int.
			minmoney = (int)(minmoney + PlayerPrefs.GetInt("minmoney") * 1.9f);
			maxmoney = (int)(maxmoney + PlayerPrefs.GetInt("maxmoney") * 1.9f);
			Charatcer.energy = (Charatcer.energy + 1);
			CancelInvoke("Upgrading");
			InvokeRepeating("ButtonStart", 0.02f, 0.02f);
			if (skillLevel > PlayerPrefs.GetInt("skillLevel")) {
				// Saved at once, so the target and reward below use the new level.
				PlayerPrefs.SetInt("skillLevel", skillLevel);
			}
			// Example: saved 5 at skill level 2 gives 10, and a saved cooldown of 0.05 makes it 9.5.
			skillNextLevelExp = PlayerPrefs.GetFloat("skillNextLevelExp") * PlayerPrefs.GetInt("skillLevel");
			skillNextLevelExp *= 1 - PlayerPrefs.GetFloat("coolDownEarned");
			// For example, a saved 2 at level 3 gives 6 experience.
			characterExpGained = PlayerPrefs.GetInt("characterExpGained") * PlayerPrefs.GetInt("skillLevel");
			Charatcer.currentExp += characterExpGained;
			// Progress restarts from 0 for the display. The next upgrade sets a new startTime when
			// tapped.
			skillExp = 0;
		}
	}
	
	public virtual void SetPrefs() {
		if (skillLevel > PlayerPrefs.GetInt("skillLevel")) {
			PlayerPrefs.SetInt("skillLevel", skillLevel);
		}
		if (!(skillNextLevelExp <= PlayerPrefs.GetFloat("skillNextLevelExp"))) {
			PlayerPrefs.SetFloat("skillNextLevelExp", skillNextLevelExp);
		}
		if (characterExpGained > PlayerPrefs.GetInt("characterExpGained")) {
			PlayerPrefs.SetInt("characterExpGained", characterExpGained);
		}
		if (minmoney > PlayerPrefs.GetInt("minmoney")) {
			PlayerPrefs.SetInt("minmoney", minmoney);
		}
		if (maxmoney > PlayerPrefs.GetInt("maxmoney")) {
			PlayerPrefs.SetInt("maxmoney", maxmoney);
		}
		if (skillExp != PlayerPrefs.GetFloat("skillExp")) {
			PlayerPrefs.SetFloat("skillExp", skillExp);
		}
		// Written on every call, so it is 0 after a finished upgrade. Above 1 means more than a
		// second of progress was under way.
		PlayerPrefs.SetFloat("closeCurrentExp", skillExp);
	}
	
	public virtual void OnApplicationResume() {
		// Follows the same choice as Start but keeps the current startTime, so the resumed
		// Upgrading measures from it.
		if (!(PlayerPrefs.GetFloat("closeCurrentExp") <= 1)) {
			InvokeRepeating("Upgrading", 0.02f, 0.02f);
			skillExp = PlayerPrefs.GetFloat("timeDifference");
		}
		else {
			if (!(PlayerPrefs.GetFloat("closeCurrentExp") <= 1) && !(PlayerPrefs.GetFloat("closeCurrentExp") + PlayerPrefs.GetFloat("timeDifference") <= PlayerPrefs.GetFloat("skillNextLevelExp"))) {
				skillExp = PlayerPrefs.GetFloat("skillNextLevelExp") - 1.5f;
				InvokeRepeating("Upgrading", 0.02f, 0.02f);
			}
			else {
				InvokeRepeating("ButtonStart", 0.02f, 0.02f);
			}
		}
	}
	
	public virtual void Main() {
	}
}
