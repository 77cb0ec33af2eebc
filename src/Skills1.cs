/*
 * Times a single skill against the wall clock with fixed PlayerPrefs keys. Upgrading turns elapsed
 * seconds into exp and, at the threshold, raises the level, pays Charatcer1 money and energy, and
 * grows the money range and threshold. SetPrefs, repeated every 0.02 s, writes the fields back
 * into PlayerPrefs.
 */
using UnityEngine;
using System;


[Serializable]
public class Skills1 : MonoBehaviour{
	
	public int skillLevel;
	
	public float skillExp;
	
	public float skillNextLevelExp;
	
	public int characterExpGained;
		
	public TextMesh levelText;
	
	public GameObject progressBar;
	
	public TextMesh expText;
	
	public int minmoney;
	
	public int maxmoney;
	[NonSerialized]
	public static DateTime startTime;
	public DateTime progressTime;
	public long temp;
	public Skills1 (){}
	/// <summary>
	/// A save with no threshold yet is new: it is cleared and given the first threshold of 5, so
	/// skillExp reads 0 and only ButtonStart and SetPrefs get scheduled. A saved game is kept.
	/// </summary>
	public virtual void Start (){
		if(PlayerPrefs.GetFloat("skillNextLevelExp") == 0)
		{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat("skillNextLevelExp", 5);
		}
		if(!(PlayerPrefs.GetFloat("skillExp") <= 1))
		InvokeRepeating("Upgrading", 0.02f, 0.02f);
		// Saved exp above the threshold puts the field at threshold minus 1. With threshold 5 and
		// saved 7, skillExp becomes 4, and SetPrefs then stores 4.
		if(!(PlayerPrefs.GetFloat("skillExp") <= PlayerPrefs.GetFloat("skillNextLevelExp")))
		skillExp = PlayerPrefs.GetFloat("skillNextLevelExp") - 1;
		else
		InvokeRepeating("ButtonStart", 0.02f, 0.02f);
		InvokeRepeating("SetPrefs", 0.02f, 0.02f);
		
		
	}
	public virtual void ButtonStart (){}
	public virtual void Upgrading (){
		// Each call cancels ButtonStart, so the two do not repeat at once while timing.
		CancelInvoke ("ButtonStart");
		progressTime = DateTime.Now;
		temp = Convert.ToInt64 (PlayerPrefs.GetString ("startTime"));
		startTime = DateTime.FromBinary (temp);
		skillExp = (float)(progressTime - startTime).TotalSeconds;
		
		levelText.text = ("Level :" + PlayerPrefs.GetInt("skillLevel").ToString("F0"));
		expText.text = (skillExp.ToString("f0") + " / " + PlayerPrefs.GetFloat("skillNextLevelExp").ToString("F0"));
		
		// Unlike SkillActivities, the raw 0 to 1 ratio is the clip time here.
		progressBar.animation["ProgressBar"].time = skillExp / PlayerPrefs.GetFloat("skillNextLevelExp");
		progressBar.animation.Play();
		 
		if(!(skillExp < PlayerPrefs.GetFloat("skillNextLevelExp")))
		{
		
					
			// The new level is the saved level plus one, and SetPrefs saves it. Only reaching
			// level 2 sets the threshold to 15.
			skillLevel = PlayerPrefs.GetInt("skillLevel") + 1;
			if(skillLevel == 2)
				
			PlayerPrefs.SetFloat("skillNextLevelExp", 15);
			
			Charatcer1.money += UnityEngine.Random.Range(PlayerPrefs.GetInt("minmoney"), PlayerPrefs.GetInt("maxmoney"));
			
			// Each range end grows by 1.9 times its saved value. A field of 10 with 10 saved
			// becomes 29.
			minmoney = (int)(minmoney + PlayerPrefs.GetInt("minmoney") * 1.9f);
			maxmoney = (int)(maxmoney + PlayerPrefs.GetInt("maxmoney") * 1.9f);
			
			++Charatcer1.energy;
			CancelInvoke("Upgrading");
			
			InvokeRepeating("ButtonStart", 0.02f, 0.02f);
			
			// Saved level is still the old one here. Threshold 15, level 1 and cooldown 0.2 give
			// 12, which is not larger, so 15 is kept.
			skillNextLevelExp = PlayerPrefs.GetFloat("skillNextLevelExp") * PlayerPrefs.GetInt("skillLevel");
			skillNextLevelExp *= 1 - PlayerPrefs.GetFloat("coolDownEarned");
			
			if(!(skillNextLevelExp <= PlayerPrefs.GetFloat("skillNextLevelExp")))
			PlayerPrefs.SetFloat("skillNextLevelExp", skillNextLevelExp);	
			// The per-level character exp reward is added onto showcurrentExp.
			characterExpGained = PlayerPrefs.GetInt("characterExpGained") * PlayerPrefs.GetInt("skillLevel");
			
			PlayerPrefs.SetInt("showcurrentExp", PlayerPrefs.GetInt("showcurrentExp") + characterExpGained);
			skillExp = 0;

		}
		
	}
	public virtual void SetPrefs (){
		
		// Level, exp reward and money range are saved only when they increase. skillExp is saved
		// on any change.
		if(skillLevel > PlayerPrefs.GetInt("skillLevel"))
		PlayerPrefs.SetInt("skillLevel", skillLevel);
				
		if(characterExpGained > PlayerPrefs.GetInt("characterExpGained"))
		PlayerPrefs.SetInt("characterExpGained", characterExpGained);
		
		if(minmoney > PlayerPrefs.GetInt("minmoney"))
		PlayerPrefs.SetInt("minmoney", minmoney);
				
		if(maxmoney > PlayerPrefs.GetInt("maxmoney"))
		PlayerPrefs.SetInt("maxmoney", maxmoney);
		
		if(skillExp != PlayerPrefs.GetFloat("skillExp"))
		PlayerPrefs.SetFloat("skillExp", skillExp);
		// This check writes on any difference, so a lower field level also replaces the saved one.
		if(skillLevel != PlayerPrefs.GetInt("skillLevel"))
		PlayerPrefs.SetInt("skillLevel", skillLevel);
	}
	public virtual void OnApplicationResume (){
		// A saved closeCurrentExp above 1 resumes Upgrading and takes skillExp from
		// timeDifference. Otherwise ButtonStart is scheduled.
		if(!(PlayerPrefs.GetFloat("closeCurrentExp") <= 1))
		{
		InvokeRepeating("Upgrading", 0.02f, 0.02f);
		skillExp = PlayerPrefs.GetFloat("timeDifference");
		}
		else if(!(PlayerPrefs.GetFloat("closeCurrentExp") <= 1) && !(PlayerPrefs.GetFloat("closeCurrentExp") + PlayerPrefs.GetFloat("timeDifference") <= PlayerPrefs.GetFloat("skillNextLevelExp")))
		{		
			skillExp = PlayerPrefs.GetFloat("skillNextLevelExp") - 1.5f;
			InvokeRepeating("Upgrading", 0.02f, 0.02f);
		}
		else
			InvokeRepeating("ButtonStart", 0.02f, 0.02f);
	}
}
