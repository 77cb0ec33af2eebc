/*
 * Times one activity against the wall clock, with every PlayerPrefs key name set per instance so
 * several activities keep separate saves. Start repeats Upgrading every 0.5 s, and StartUpdating
 * repeats ButtonStart every 0.05 s. ButtonStart seeds first-run values, shows the unlock state,
 * energy colour and formatted times. While the upgrading flag is 1, Upgrading measures elapsed
 * seconds from a saved start time and moves the progress bar. When the target is reached, it pays
 * money, energy and experience and clears the flag.
 */
using UnityEngine;

using System;


[Serializable]
public class SkillActivities : MonoBehaviour {
	public string nameNextLevelExp;
	public string nameLevel;
	public string nameCurrentExp;
	public string nameMaxMoney;
	public string nameMinMoney;
	public string namecharacterExpGained;
	public string nameskillExpGained;
	/// <summary>
	/// Key of a string holding a DateTime binary value as decimal text, which Upgrading parses
	/// back.
	/// </summary>
	public string starttimeName;
	/// <summary>
	/// Key of an int flag, where 1 means the activity is running and Upgrading acts on it.
	/// </summary>
	public string upgrading;
	public string skillMainExp;
	public string moneytextString;
	public float skillExp;
	public float NextLevelExp;
	public int engyCost;
	public TextMesh energyCst;
	public int skillExpEarned;
	public int characterExpGained;
		
	public TextMesh expText2;
	
	public GameObject progressBar;
	
	public TextMesh expText;
	
	public int minmoney;
	
	public int maxmoney;
	
	public TextMesh moneyErned;
	public DateTime startTime;
	public DateTime progressTime;
	public long temp;
	
	public int unlockLevel;
	
	public TextMesh unlockText;
	
	public GameObject unlockImg;
	
	public string unlockItemLevel;

	public SkillActivities (){}
	public virtual void Start (){
		InvokeRepeating("Upgrading", 0.02f, 0.5f);
	}
	public virtual void StartUpdating (){
		InvokeRepeating("ButtonStart", 0.02f, 0.05f);
	}
	public virtual void ButtonStart (){
	
		// Elapsed time above 1 s sets the running flag again, so an activity that was in progress
		// keeps counting.
		if(!(PlayerPrefs.GetFloat(nameCurrentExp) <= 1))
		PlayerPrefs.SetInt(upgrading, 1);
		
		if(PlayerPrefs.GetInt(unlockItemLevel) >= unlockLevel)
		{
			unlockText.renderer.enabled = false;
			energyCst.renderer.enabled = true;
			expText.renderer.enabled = true;
			expText2.renderer.enabled = true;
			moneyErned.renderer.enabled = true;
			unlockImg.renderer.enabled = false;
			
		}
		
		// A saved level below 1 marks a first run. Only then are the Inspector money, exp and
		// target values copied into their keys, so later field edits do not reach an existing
		// save.
		if(PlayerPrefs.GetInt(nameLevel) < 1)
		{
		PlayerPrefs.SetInt(nameLevel, 1);			
		PlayerPrefs.SetInt(nameMinMoney, minmoney);
		PlayerPrefs.SetInt(nameMaxMoney, maxmoney);	
		PlayerPrefs.SetFloat(nameNextLevelExp, NextLevelExp);
		PlayerPrefs.SetInt(namecharacterExpGained, characterExpGained);
		PlayerPrefs.SetInt(nameskillExpGained, skillExpEarned);
		}
				
		// Red marks saved energy below this activity's cost.
		if(PlayerPrefs.GetInt("energy") < engyCost)
		energyCst.color = Color.red;
		else
		energyCst.color = Color.black;
		
			
		// Over 60 s and under 3600 s shows whole minutes. Up to 86400 s shows hours to one
		// decimal, and beyond that days. Boundary values fall to seconds, so 5400 shows "1.5h / "
		// but exactly 3600 shows "3600s / ".
		if(!(PlayerPrefs.GetFloat(nameCurrentExp) <= 60) && !(PlayerPrefs.GetFloat(nameCurrentExp) >= 60 * 60))
			expText.text = (PlayerPrefs.GetFloat(nameCurrentExp) / 60).ToString("F0") + "m / ";
		else
		if(!(PlayerPrefs.GetFloat(nameCurrentExp) <= 60 * 60) && !(PlayerPrefs.GetFloat(nameCurrentExp) >= 60 * 60 * 24))
			expText.text = (PlayerPrefs.GetFloat(nameCurrentExp) / 60 / 60).ToString("F1") + "h / ";
		else 
		if(!(PlayerPrefs.GetFloat(nameCurrentExp) <= 60 * 60 * 24))
			expText.text = (PlayerPrefs.GetFloat(nameCurrentExp) / 60 / 60 / 24).ToString("F1") + "d / ";	
		else expText.text = PlayerPrefs.GetFloat(nameCurrentExp).ToString("F0") + "s / "; 
		// Formats the target with the same bands, without the slash.
		if(!(PlayerPrefs.GetFloat(nameNextLevelExp) <= 60) && !(PlayerPrefs.GetFloat(nameNextLevelExp) >= 60 * 60))
			expText2.text = (PlayerPrefs.GetFloat(nameNextLevelExp) / 60).ToString("F0") + "m  ";
		else
		if(!(PlayerPrefs.GetFloat(nameNextLevelExp) <= 60 * 60) && !(PlayerPrefs.GetFloat(nameNextLevelExp) >= 60 * 60 * 24))
			expText2.text = (PlayerPrefs.GetFloat(nameNextLevelExp) / 60 / 60).ToString("F1") + "h  ";
		else 
		if(!(PlayerPrefs.GetFloat(nameNextLevelExp) <= 60 * 60 * 24))
			expText2.text = (PlayerPrefs.GetFloat(nameNextLevelExp) / 60 / 60 / 24).ToString("F1") + "d  ";
		else expText2.text = PlayerPrefs.GetFloat(nameNextLevelExp).ToString("F0") + "s  ";
			
		
		moneyErned.text = ("$" + moneytextString);
		
		energyCst.text = ("EnergyCost : " + engyCost.ToString("F0"));	
	}
	public virtual void Upgrading (){
		if(PlayerPrefs.GetInt(upgrading) == 1)
		{
			expText.color = Color.green;
			expText2.color = Color.green;
			collider.enabled = false;
		progressTime = DateTime.Now;
		 // The key must hold a number, because Convert.ToInt64 throws on an empty string.
		 temp = Convert.ToInt64 (PlayerPrefs.GetString (starttimeName));
		    startTime = DateTime.FromBinary (temp);
			// Elapsed wall-clock seconds are stored as the current exp, so progress also counts
			// time when the app is not running.
			PlayerPrefs.SetFloat(nameCurrentExp, (float)(progressTime - startTime).TotalSeconds);
		

		
		// The ratio is scaled by 10 into clip time. 30 s of a 120 s target puts the clip at 2.5,
		// and completion puts it at 10.
		progressBar.animation["ProgressBar"].time = PlayerPrefs.GetFloat(nameCurrentExp) / PlayerPrefs.GetFloat(nameNextLevelExp) * 10;
		progressBar.animation.Play();
		 
		if(!(PlayerPrefs.GetFloat(nameCurrentExp) < PlayerPrefs.GetFloat(nameNextLevelExp)))
		{
		collider.enabled = true;
		// Random.Range with ints excludes the maximum, so min 10 and max 20 pay 10 to 19. Energy
		// gets this activity's cost back.
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + UnityEngine.Random.Range(PlayerPrefs.GetInt(nameMinMoney), PlayerPrefs.GetInt(nameMaxMoney)));
		PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + engyCost);
			
		// All activities add into the shared charactercurrentExp key, and each adds to its own
		// skill key.
		PlayerPrefs.SetFloat("charactercurrentExp", PlayerPrefs.GetInt(namecharacterExpGained) + PlayerPrefs.GetFloat("charactercurrentExp"));
		PlayerPrefs.SetFloat(skillMainExp, PlayerPrefs.GetInt(nameskillExpGained) + PlayerPrefs.GetFloat(skillMainExp));
		
		// Zeroing exp and the flag makes later Upgrading calls skip until the activity is started
		// again.
		PlayerPrefs.SetFloat(nameCurrentExp, 0f);
		PlayerPrefs.SetInt(upgrading, 0);
		collider.enabled = true;
		expText.color = Color.black;
		expText2.color = Color.black;
		}
		}
	}
}
