using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainSceneTests {
	/// <summary>
	/// xUnit makes a new instance for every test, so this empties the store before each one; with a
	/// null path nothing is written to disk.
	/// </summary>
	public MainSceneTests() => PlayerPrefs.UseFile(null);

	// Builds the scene as the program does and lets it run for a second.
	static void Start() {
		Scenes.Main();
		// One second is 50 frames of 0.02 s with no sleeping; the first frame calls Start on every
		// behaviour.
		Host.Wait(1, false);
	}

	/// <summary>
	/// Find gives the first active object of that name; a missing name fails with a null reference
	/// rather than an assertion.
	/// </summary>
	static TextMesh Mesh(string name) => GameObject.Find(name).GetComponent<TextMesh>();
	static string Text(string name) => Mesh(name).text;
	static bool Playing(string name) => GameObject.Find(name).audio.isPlaying;
	static int Int(string key) => PlayerPrefs.GetInt(key);

	// As if the saved start time were that many seconds ago.
	static void Backdate(string key, double seconds) =>
		PlayerPrefs.SetString(key, DateTime.Now.AddSeconds(-seconds).ToBinary().ToString());

	/// <summary>
	/// The three cases pin the bands: 999 stays plain, 12345 becomes 12.3k and 2500000 becomes
	/// 2.50m.
	/// </summary>
	[Theory]
	[InlineData(999, "Money = 999")]
	[InlineData(12345, "Money = 12.3k")]
	[InlineData(2500000, "Money = 2.50m")]
	public void HudShowsMoneyInBandsAndEnergy(int money, string shown) {
		Start();
		PlayerPrefs.SetInt("money", money);
		// Five frames let the HUD read the new value.
		Host.Wait(0.1, false);
		Assert.Equal(shown, Text("Master moneyText"));
		Assert.Equal("Energy = 2", Text("Master energyText"));
	}

	[Fact]
	public void NewGameStartsTheCharacterAndQuestExperienceLevelsItUp() {
		Start();
		// A new game starts at level 1 with 100 money and 2 energy, and the first character target
		// is 15.
		Assert.Equal((1, 100, 2), (Int("characterLevel"), Int("money"), Int("energy")));
		Assert.Equal("15", Text("Character expText2"));
		// 12 experience plus the 5 that Attack1 pays is 17 against 15, so the level becomes 2 with
		// 2 left over and the next target is 30.
		PlayerPrefs.SetFloat("charactercurrentExp", 12);
		Host.Tap("Attack1");
		// Six seconds ago is past tier 1's five-second run, so the next frames finish the quest.
		Backdate("attack1StartTime", 6);
		Host.Wait(0.7, false);
		Assert.Equal("Level :2", Text("Character leveltext"));
		Assert.Equal("2/ ", Text("Character expText"));
		Assert.Equal("30", Text("Character expText2"));
		Assert.True(Playing("levelUp") && GameObject.Find("levelUp").animation.isPlaying);
	}

	[Fact]
	public void AttackQuestTakesEnergyRunsAndPays() {
		Start();
		Host.Tap("Attack1");
		Assert.True(Playing("questSound"));
		// Energy drops from 2 to 1 as soon as the tap lands.
		Assert.Equal((1, 1), (Int("energy"), Int("attack1Upgrading")));
		Host.Wait(0.5, false);
		Assert.False(GameObject.Find("Attack1").collider.enabled);
		Assert.Equal(Color.green, Mesh("Attack1 expText").color);
		Assert.Equal("5s  ", Text("Attack1 expText2"));
		Backdate("attack1StartTime", 6);
		Host.Wait(0.5, false);
		// Starting from 100 money, tier 1 pays 10 to 20.
		Assert.InRange(Int("money"), 110, 120);
		Assert.Equal((2, 0), (Int("energy"), Int("attack1Upgrading")));
		Assert.Equal(5f, PlayerPrefs.GetFloat("charactercurrentExp"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("attackmainExp"));
		Assert.True(GameObject.Find("Attack1").collider.enabled);
	}

	[Fact]
	public void QuestTapDoesNothingBelowItsSwordGateWithoutEnergyOrWhileRunning() {
		Start();
		// Attack2 waits for sword level 2, so this tap takes nothing; Attack4 then costs 2 energy
		// at sword level 5, leaving none for Attack1.
		Host.Tap("Attack2");
		Assert.Equal((2, 0), (Int("energy"), Int("attack2Upgrading")));
		PlayerPrefs.SetInt("swordLevel", 5);
		Host.Tap("Attack4");
		Assert.Equal((0, 1), (Int("energy"), Int("attack4Upgrading")));
		Host.Tap("Attack1");
		Assert.Equal(0, Int("attack1Upgrading"));
		PlayerPrefs.SetInt("energy", 3);
		// Attack4 is already running, so this tap leaves the 3 energy alone.
		Host.Tap("Attack4");
		Assert.Equal(3, Int("energy"));
	}

	[Fact]
	public void QuestPanelShowsCostInRedWhenShortMoneyRangeAndLockedTiersTheirUnlockText() {
		Start();
		Assert.Equal("EnergyCost : 1", Text("Attack1 energyCst"));
		Assert.Equal(Color.black, Mesh("Attack1 energyCst").color);
		Assert.Equal("$10 - 20", Text("Attack1 moneyErned"));
		Assert.Equal("Sword level 2", Text("Attack2 unlockText"));
		Assert.False(GameObject.Find("Attack2 energyCst").renderer.enabled);
		// With no energy the cost turns red, and sword level 2 swaps Attack2's unlock text for its
		// panel.
		PlayerPrefs.SetInt("energy", 0);
		PlayerPrefs.SetInt("swordLevel", 2);
		Host.Wait(0.1, false);
		Assert.Equal(Color.red, Mesh("Attack1 energyCst").color);
		Assert.False(GameObject.Find("Attack2 unlockText").renderer.enabled);
		Assert.True(GameObject.Find("Attack2 energyCst").renderer.enabled);
	}

	/// <summary>
	/// 600 shows in minutes while 3600 still shows in seconds, and 5400 shows in hours.
	/// </summary>
	[Theory]
	[InlineData(60, "60s  ")]
	[InlineData(600, "10m  ")]
	[InlineData(3600, "3600s  ")]
	[InlineData(5400, "1.5h  ")]
	[InlineData(172800, "2.0d  ")]
	public void QuestDurationShowsInSecondsMinutesHoursOrDays(float seconds, string shown) {
		Start();
		PlayerPrefs.SetFloat("attack1nextLevelExp", seconds);
		Host.Wait(0.1, false);
		Assert.Equal(shown, Text("Attack1 expText2"));
	}

	[Fact]
	public void AttackExperienceRaisesTheAttackLevelAndCarriesTheSurplus() {
		Start();
		// 12 against the first target of 10 gives level 2 with 2 left over and a new target of
		// 17.5.
		PlayerPrefs.SetFloat("attackmainExp", 12);
		Host.Wait(0.5, false);
		Assert.Equal(2, Int("attackmainLevel"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("attackmainExp"));
		Assert.Equal(17.5f, PlayerPrefs.GetFloat("attackmainnextLevelExp"));
		Assert.True(Playing("attackLevelUp"));
		// The level text only changes after another half second.
		Host.Wait(0.5, false);
		Assert.Equal("Level : 2", Text("AttackLevel leveltext"));
	}

	[Fact]
	public void ExpeditionTakesEnergyAndBringsAMaterial() {
		Start();
		Host.Tap("Expedition1");
		Assert.True(Playing("exoSound"));
		Assert.Equal((1, 1), (Int("energy"), Int("expedtion1Upgrading")));
		// Index 2 of the expeditions' materials list is Steel.
		PlayerPrefs.SetInt("SelectedMaterial", 2);
		Backdate("expedtion1StartTime", 6);
		Host.Wait(0.5, false);
		Assert.InRange(Int("Steel"), 1, 2);
		Assert.Equal((2, 0), (Int("energy"), Int("expedtion1Upgrading")));
		Assert.Equal(5f, PlayerPrefs.GetFloat("charactercurrentExp"));
	}

	[Fact]
	public void ExpeditionOpensAtItsCharacterLevel() {
		Start();
		Assert.Equal("Character level 2", Text("Expedition2 unlockText"));
		Host.Tap("Expedition2");
		Assert.Equal(0, Int("expedtion2Upgrading"));
		PlayerPrefs.SetInt("characterLevel", 2);
		Host.Wait(0.5, false);
		Host.Tap("Expedition2");
		Assert.Equal((1, 1), (Int("energy"), Int("expedtion2Upgrading")));
	}

	[Fact]
	public void SwordUpgradeChargesAndRaisesTheLevelWhichOpensAttack2() {
		Start();
		PlayerPrefs.SetInt("Steel", 2);
		Host.Tap("Sword");
		Assert.True(Playing("itemSound"));
		Assert.Equal((1, 50, 0, 1), (Int("energy"), Int("money"), Int("Steel"), Int("swordUpgrading")));
		// Eleven seconds is past the sword's first target of 10; afterwards the target is 15, the
		// cost 100 and the material cost 4.
		Backdate("swordStartTime", 11);
		Host.Wait(0.3, false);
		Assert.Equal((2, 2, 15), (Int("swordLevel"), Int("energy"), Int("swordnextLevelExp")));
		Assert.Equal((100, 4), (Int("swordCost"), Int("attackMaterial")));
		Assert.True(Playing("swordLevelUp"));
		Host.Tap("Attack2");
		Assert.Equal(1, Int("attack2Upgrading"));
	}

	[Fact]
	public void SwordUpgradeNeedsMoneyAboveItsCostAndEnoughSteel() {
		Start();
		PlayerPrefs.SetInt("Steel", 2);
		// Money equal to the cost of 50 is refused; 51 passes the money check, but 1 Steel against
		// the 2 needed turns the material cost red and blocks the tap.
		PlayerPrefs.SetInt("money", 50);
		Host.Tap("Sword");
		Assert.Equal(0, Int("swordUpgrading"));
		PlayerPrefs.SetInt("money", 51);
		PlayerPrefs.SetInt("Steel", 1);
		Host.Wait(0.3, false);
		Assert.Equal(Color.black, Mesh("Sword moneyCostText").color);
		Assert.Equal(Color.red, Mesh("Sword materialsCostText").color);
		Host.Tap("Sword");
		Assert.Equal((0, 51), (Int("swordUpgrading"), Int("money")));
	}

	[Fact]
	public void FromLevelThreeTargetsAndCostsGrowByHalfAndLevelFiveChangesTheRank() {
		Start();
		// The character stands at its target of 30 and the sword is running at level 2; sixteen
		// seconds is past the sword's target of 15.
		PlayerPrefs.SetInt("characterLevel", 4);
		PlayerPrefs.SetInt("characternextLevelExp", 30);
		PlayerPrefs.SetFloat("charactercurrentExp", 30);
		PlayerPrefs.SetInt("swordLevel", 2);
		PlayerPrefs.SetInt("swordnextLevelExp", 15);
		PlayerPrefs.SetInt("swordCost", 100);
		PlayerPrefs.SetInt("attackMaterial", 4);
		PlayerPrefs.SetInt("swordUpgrading", 1);
		Backdate("swordStartTime", 16);
		Host.Wait(0.3, false);
		Assert.Equal((5, 45), (Int("characterLevel"), Int("characternextLevelExp")));
		Assert.Equal("rank1", GameObject.Find("Rank").GetComponent<SpriteRenderer>().sprite.name);
		// Each value grows by half and is stored as an int: 15 becomes 22, 100 becomes 150 and 4
		// becomes 6.
		Assert.Equal((3, 22, 150, 6), (Int("swordLevel"), Int("swordnextLevelExp"), Int("swordCost"), Int("attackMaterial")));
	}

	[Fact]
	public void AchievementAtItsThresholdPaysAndDoubles() {
		Start();
		Assert.Equal("1/5", Text("Achievements attackText"));
		// Attack level 5 meets the first threshold of 5, which pays 50 Steel and moves the
		// threshold to 10.
		PlayerPrefs.SetInt("attackmainLevel", 5);
		Host.Wait(0.5, false);
		Assert.True(Playing("acheivementUnlocked") && GameObject.Find("acheivementUnlocked").animation.isPlaying);
		Assert.Equal((10, 50), (Int("attackUnlock"), Int("Steel")));
		Host.Wait(0.5, false);
		Assert.Equal("5/10", Text("Achievements attackText"));
	}

	[Fact]
	public void CharacterAchievementPaysOnceAtEachThreshold() {
		Start();
		// Each crossed threshold pays one energy: 5 gives 3, 10 gives 4, and 45 passes both 20 and
		// 40, giving 6 with the threshold at 80.
		PlayerPrefs.SetInt("characterLevel", 5);
		Host.Wait(1, false);
		Assert.Equal((10, 3), (Int("charUnlock"), Int("energy")));
		PlayerPrefs.SetInt("characterLevel", 10);
		Host.Wait(0.5, false);
		Assert.Equal((20, 4), (Int("charUnlock"), Int("energy")));
		PlayerPrefs.SetInt("characterLevel", 45);
		Host.Wait(1, false);
		Assert.Equal((80, 6), (Int("charUnlock"), Int("energy")));
	}

	[Fact]
	public void MaterialsBoardShowsEachCount() {
		Start();
		PlayerPrefs.SetInt("Copper", 7);
		// One frame is enough for the board to refresh.
		Host.Wait(0.02, false);
		Assert.Equal("X 7", Text("Materials copper"));
		Assert.Equal("X 0", Text("Materials wood"));
	}

	[Fact]
	public void MenuButtonsMoveTheCameraAndSoundButtonToggles() {
		Start();
		Transform cam = Camera.main.transform;
		Host.Tap("Button2");
		// Button2 moves the camera at once, while AttackSkill moves it only between 0.1 and 0.2
		// seconds later.
		Assert.Equal(new Vector3(1.3f, 3.88282f, 7.24779f), cam.position);
		Host.Tap("AttackSkill");
		Host.Wait(0.1, false);
		Assert.Equal(7.24779f, cam.position.z);
		Host.Wait(0.1, false);
		Assert.Equal(new Vector3(1.3f, 3.88282f, 1.57649f), cam.position);
		Host.Tap("SoundButton");
		Assert.False(Playing("mainSound"));
		Host.Tap("SoundButton");
		Assert.True(Playing("mainSound"));
	}

	[Fact]
	public void SavedGameSurvivesARestartAndARunningQuestPaysAfterIt() {
		// UseFile is called again on the same file so that the second scene reads the game from
		// disk, not from memory.
		string file = Path.GetTempFileName();
		try {
			PlayerPrefs.UseFile(file);
			Start();
			Host.Tap("Attack1");
			PlayerPrefs.SetInt("Wood", 4);
			Backdate("attack1StartTime", 6);
			PlayerPrefs.UseFile(file);
			Start();
			Assert.InRange(Int("money"), 110, 120);
			Assert.Equal("X 4", Text("Materials wood"));
			// The 5 experience from the quest is under the target of 15, so the level stays at 1.
			Assert.Equal("Level :1", Text("Character leveltext"));
		}
		finally {
			// Deleting in finally removes the temporary file even when an assertion fails.
			File.Delete(file);
		}
	}
}
