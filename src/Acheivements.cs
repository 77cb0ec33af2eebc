/*
 * Tracks milestone thresholds for the character level and nine skill levels, all kept in
 * PlayerPrefs, and shows each as level/threshold on a TextMesh. Start schedules AchievementsMain
 * to run twice a second. Each run seeds every threshold at 5 on a fresh save, refreshes the
 * labels, then compares each level with its threshold. A met threshold plays the shared unlock
 * animation and sound, doubles that threshold and adds a reward to a PlayerPrefs value. All state
 * lives in PlayerPrefs keys, so any other code reading or writing those keys shares it.
 */
using UnityEngine;

[System.Serializable]
public class Acheivements : MonoBehaviour
{
	/// <summary>
	/// Holds the animation and audio components that every one of the ten checks plays when its
	/// threshold is met.
	/// </summary>
	public GameObject acheivementUnlocked;
	/// <summary>
	/// Each label is rewritten every tick as the current level, a slash and the current threshold.
	/// </summary>
	public TextMesh characterText;
	public TextMesh attackText;
	public TextMesh defenseText;
	public TextMesh archeryText;
	public TextMesh blacksmithText;
	public TextMesh huntingText;
	public TextMesh fishingText;
	public TextMesh jewelleryText;
	public TextMesh miningText;
	public TextMesh tradingText;
	
	public void Start()
	{
		// The method is found by its name string, so the string must match AchievementsMain; the
		// first run comes after 0.02 s, then every 0.5 s.
		InvokeRepeating("AchievementsMain",0.02f,0.5f);
	}
	
	public void AchievementsMain()
	{
		// GetInt returns 0 for a missing key, so this seeding happens only while charUnlock has
		// never been set; after that it is at least 5 and only grows by doubling.
		if (PlayerPrefs.GetInt("charUnlock") == 0)
		{
			PlayerPrefs.SetInt("charUnlock", 5);
			PlayerPrefs.SetInt("attackUnlock", 5);
			PlayerPrefs.SetInt("defenseUnlock", 5);
			PlayerPrefs.SetInt("huntingUnlock", 5);
			PlayerPrefs.SetInt("archeryUnlock", 5);
			PlayerPrefs.SetInt("miningUnlock", 5);
			PlayerPrefs.SetInt("blacksmithingUnlock", 5);
			PlayerPrefs.SetInt("huntingUnlock", 5);
			PlayerPrefs.SetInt("fishingUnlock", 5);
			PlayerPrefs.SetInt("jewelleryUnlock", 5);
			PlayerPrefs.SetInt("tradingUnlock", 5);
		}
		
		// F0 on an int prints it with no decimals, so level 3 with threshold 5 shows as 3/5. The
		// labels are set before the checks below, so a threshold doubled in this tick shows from
		// the next tick.
		characterText.text = PlayerPrefs.GetInt("characterLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("charUnlock").ToString("F0");
		attackText.text = PlayerPrefs.GetInt("attackmainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("attackUnlock").ToString("F0");
		defenseText.text = PlayerPrefs.GetInt("defensemainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("defenseUnlock").ToString("F0");
		archeryText.text = PlayerPrefs.GetInt("archerymainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("archeryUnlock").ToString("F0");
		miningText.text = PlayerPrefs.GetInt("miningmainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("miningUnlock").ToString("F0");
		blacksmithText.text = PlayerPrefs.GetInt("blacksmithingmainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("blacksmithingUnlock").ToString("F0");
		huntingText.text = PlayerPrefs.GetInt("huntingmainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("huntingUnlock").ToString("F0");
		fishingText.text = PlayerPrefs.GetInt("fishingmainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("fishingUnlock").ToString("F0");
		jewelleryText.text = PlayerPrefs.GetInt("jewelerymainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("jewelleryUnlock").ToString("F0");
		tradingText.text = PlayerPrefs.GetInt("tradingmainLevel").ToString("F0") + "/" + PlayerPrefs.GetInt("tradingUnlock").ToString("F0");
		
		// Doubling the threshold in the same tick stops the next tick from firing again, so the
		// thresholds run 5, 10, 20, 40. The character's level can pass a threshold between two
		// ticks, so it fires at or above it, once a tick for each threshold passed. A skill level
		// here rises at most one a tick, in step with this, so it fires at the threshold exactly.
		if (PlayerPrefs.GetInt("characterLevel") >= PlayerPrefs.GetInt("charUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			// Example: level 12 with threshold 5 gives 1 energy and a threshold of 10; the next
			// tick gives another 1 and a threshold of 20; then nothing until level 20.
			PlayerPrefs.SetInt("charUnlock", PlayerPrefs.GetInt("charUnlock")*2);
			PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + 1);
		}
		
		if (PlayerPrefs.GetInt("attackmainLevel") == PlayerPrefs.GetInt("attackUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("attackUnlock", PlayerPrefs.GetInt("attackUnlock")*2);
			// The reward scales with the level reached: at attack level 10 this adds 100 Steel and
			// raises the threshold to 20.
			PlayerPrefs.SetInt("Steel", PlayerPrefs.GetInt("Steel") + PlayerPrefs.GetInt("attackmainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("defensemainLevel") == PlayerPrefs.GetInt("defenseUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("defenseUnlock", PlayerPrefs.GetInt("defenseUnlock")*2);
			// Defense pays out in Iron, at ten times the level, like the other skills.
			PlayerPrefs.SetInt("Iron", PlayerPrefs.GetInt("Iron") + PlayerPrefs.GetInt("defensemainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("archerymainLevel") == PlayerPrefs.GetInt("archeryUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("archeryUnlock", PlayerPrefs.GetInt("archeryUnlock")*2);
			PlayerPrefs.SetInt("Wood", PlayerPrefs.GetInt("Wood") + PlayerPrefs.GetInt("archerymainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("blacksmithingmainLevel") == PlayerPrefs.GetInt("blacksmithingUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("blacksmithingUnlock", PlayerPrefs.GetInt("blacksmithingUnlock")*2);
			PlayerPrefs.SetInt("Bronze", PlayerPrefs.GetInt("Bronze") + PlayerPrefs.GetInt("blacksmithingmainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("huntingmainLevel") == PlayerPrefs.GetInt("huntingUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("huntingUnlock", PlayerPrefs.GetInt("huntingUnlock")*2);
			PlayerPrefs.SetInt("Fur", PlayerPrefs.GetInt("Fur") + PlayerPrefs.GetInt("huntingmainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("fishingmainLevel") == PlayerPrefs.GetInt("fishingUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("fishingUnlock", PlayerPrefs.GetInt("fishingUnlock")*2);
			// Fishing pays out in Meat, again at ten times the level.
			PlayerPrefs.SetInt("Meat", PlayerPrefs.GetInt("Meat") + PlayerPrefs.GetInt("fishingmainLevel")*10);
		}
		
		// The level key is spelled jewelerymainLevel while the threshold key is jewelleryUnlock;
		// each must match the key used wherever that value is written.
		if (PlayerPrefs.GetInt("jewelerymainLevel") == PlayerPrefs.GetInt("jewelleryUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("jewelleryUnlock", PlayerPrefs.GetInt("jewelleryUnlock")*2);
			PlayerPrefs.SetInt("Silver", PlayerPrefs.GetInt("Silver") + PlayerPrefs.GetInt("jewelerymainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("miningmainLevel") == PlayerPrefs.GetInt("miningUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("miningUnlock", PlayerPrefs.GetInt("miningUnlock")*2);
			PlayerPrefs.SetInt("Copper", PlayerPrefs.GetInt("Copper") + PlayerPrefs.GetInt("miningmainLevel")*10);
		}
		
		if (PlayerPrefs.GetInt("tradingmainLevel") == PlayerPrefs.GetInt("tradingUnlock"))
		{
			acheivementUnlocked.animation.Play();
			acheivementUnlocked.audio.Play();
			PlayerPrefs.SetInt("tradingUnlock", PlayerPrefs.GetInt("tradingUnlock")*2);
			// The checks run in this fixed order and each reads fresh values. Several can unlock
			// in one tick, and each calls Play again on the same animation and sound.
			PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + PlayerPrefs.GetInt("tradingmainLevel")*10);
		}
	}
}
