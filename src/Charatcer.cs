using System;
using UnityEngine;

/// <summary>
/// Drives the character's level, experience, money and energy display every 0.02 s. Live values sit
/// in statics and fields. PlayerPrefs holds the saved copy, which PrefsFunc only ever raises.
/// </summary>
[Serializable]
public class Charatcer : MonoBehaviour {
	[NonSerialized]
	public static int currentExp;
	
	public float showcurrentExp;
	
	public int characterlevel;
	
	public int nextLevelExp;
	
	[NonSerialized]
	public static int money;
	
	[NonSerialized]
	public static int energy;
	
	public int shwmoney;
	
	public GameObject progressBar;
	
	public TextMesh leveltext;
	
	public TextMesh progreeText;
	
	public TextMesh moneyText;
	
	public TextMesh energyText;
	
	public TextMesh printDifference;
	
	public virtual void Start() {
		// PrefsFunc is scheduled first, so a new save holds nextLevelExp before MainRepeat checks it.
		InvokeRepeating("PrefsFunc", 0.02f, 0.02f);
		InvokeRepeating("MainRepeat", 0.02f, 0.02f);
		// These starting values are reset on every Start. PrefsFunc writes only values above the
		// saved ones, so a higher saved amount survives.
		energy = 2;
		money = 100;
	}
	
	public virtual void MainRepeat() {
		printDifference.text = System.DateTime.Now.ToString();
		// Each call adds the 0.02 s between calls, whatever the frame rate.
		showcurrentExp += 0.02f;
		currentExp = (int)showcurrentExp;
		// saved currentExp is the whole part of the saved display value. If the display value runs
		// a whole point or more ahead of it, as when PrefsFunc has dropped currentExp to 0, pull
		// the local value back to just under it.
		if (!(PlayerPrefs.GetFloat("showcurrentExp") <= (float)PlayerPrefs.GetInt("currentExp") + 1)) {
			showcurrentExp = PlayerPrefs.GetInt("currentExp") - 0.01f;
		}
		moneyText.text = "Money : " + PlayerPrefs.GetInt("money").ToString("F0");
		energyText.text = "Energy : " + PlayerPrefs.GetInt("energy").ToString("F0");
		progreeText.text = PlayerPrefs.GetFloat("showcurrentExp").ToString("F0") + " / " + PlayerPrefs.GetInt("nextLevelExp").ToString("F0");
		leveltext.text = "Level :" + PlayerPrefs.GetInt("characterlevel").ToString("F0");
		// The saved value is a float, so this is a fraction, e.g. 3 / 10 gives 0.3 through the
		// animation.
		progressBar.animation["ProgressBar"].time = PlayerPrefs.GetFloat("showcurrentExp") / PlayerPrefs.GetInt("nextLevelExp");
		progressBar.animation.Play();
		if (PlayerPrefs.GetFloat("showcurrentExp") >= PlayerPrefs.GetInt("nextLevelExp")) {
			// currentExp is taken from showcurrentExp on each call, so the spent experience comes
			// off showcurrentExp.
			showcurrentExp -= PlayerPrefs.GetInt("nextLevelExp");
			// Example: 10 needed at saved level 2 becomes 10 * 1.5 * 2 = 30. Level 1 gives 15, and
			// a saved level of 0 gives 0.
			nextLevelExp = (int)(nextLevelExp * (1.5f * PlayerPrefs.GetInt("characterlevel")));
			characterlevel++;
		}
	}
	
	/// <summary>
	/// Each key is written only when the live value is larger. The one exception is currentExp,
	/// which drops to 0 once the saved value reaches nextLevelExp.
	/// </summary>
	public virtual void PrefsFunc() {
		if (characterlevel > PlayerPrefs.GetInt("characterlevel")) {
			PlayerPrefs.SetInt("characterlevel", characterlevel);
		}
		if (nextLevelExp > PlayerPrefs.GetInt("nextLevelExp")) {
			PlayerPrefs.SetInt("nextLevelExp", nextLevelExp);
		}
		if (!(showcurrentExp <= PlayerPrefs.GetFloat("showcurrentExp"))) {
			PlayerPrefs.SetFloat("showcurrentExp", showcurrentExp);
		}
		if (currentExp > PlayerPrefs.GetInt("currentExp")) {
			PlayerPrefs.SetInt("currentExp", currentExp);
		}
		else {
			if (PlayerPrefs.GetInt("currentExp") >= PlayerPrefs.GetInt("nextLevelExp")) {
				PlayerPrefs.SetInt("currentExp", 0);
			}
		}
		if (energy > PlayerPrefs.GetInt("energy")) {
			PlayerPrefs.SetInt("energy", energy);
		}
		if (money > PlayerPrefs.GetInt("money")) {
			PlayerPrefs.SetInt("money", money);
		}
	}
	
	public virtual void Main() {
	}
}
