// The scenes that Unity would load, built in code from the real classes of src/: objects with the
// names and keys that the scripts use, placeholders for art, and durations of seconds.
using System.Linq;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// The count of tappable spots taken so far; Main sets it back to 0, and Piss has no tappables
	/// so it leaves it alone.
	/// </summary>
	static int slots;

	/// <summary>
	/// The Renderer's enabled flag stands for being visible; Host.Show reads it on every TextMesh,
	/// so a text without a Renderer would fail there.
	/// </summary>
	static GameObject Placeholder(string name, bool shown = true) {
		GameObject placeholder = new GameObject(name);
		placeholder.AddComponent<Renderer>().enabled = shown;
		return placeholder;
	}

	static TextMesh Text(string name, string text = "", bool shown = true) {
		// Building texts on a Placeholder gives each TextMesh the Renderer that Host.Show and the
		// panels' show and hide rely on.
		TextMesh mesh = Placeholder(name, shown).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static AudioSource Sound(string name) => new GameObject(name).AddComponent<AudioSource>();

	/// <summary>
	/// The tests check both the sound and the animation of these level-up and achievement effects.
	/// </summary>
	static GameObject Effect(string name) {
		GameObject effect = new GameObject(name);
		effect.AddComponent<Animation>();
		effect.AddComponent<AudioSource>();
		return effect;
	}

	// Something to tap: a collider, on a spot of the board of its own.
	static GameObject Tappable(string name) {
		GameObject tappable = new GameObject(name);
		// Physics.Raycast only hits objects that carry an enabled Collider.
		tappable.AddComponent<Collider>();
		// Spots sit 2 units apart and the default scale is 1, so the boxes never overlap and a
		// downward ray finds only its own object; the fourth tappable, for example, sits at x = 6,
		// and Host.Tap projects it to (6 + 3.3322) * 100 pixels from the camera, which the camera
		// maps back to x = 6.
		tappable.transform.position = new Vector3(2 * slots++, 0, 0);
		return tappable;
	}

	// The idle game: the HUD, the character, the attack quests and their level, the sword, the
	// expeditions, the achievements and materials boards, and the menu buttons.
	public static Master Main() {
		// Reset empties the object list first; otherwise Find would still return the previous
		// scene's objects of the same names.
		PlayerLoop.Reset();
		slots = 0;
		GameObject cam = new GameObject("Main Camera");
		// The camera is the first object built after the reset, so Camera.main finds it for
		// Host.Tap.
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(-3.3322f, 3.88282f, 1.56274f);

		Master master = new GameObject("Master").AddComponent<Master>();
		master.maincam = cam;
		master.moneyText = Text("Master moneyText");
		master.energyText = Text("Master energyText");
		master.itemSound = Sound("itemSound");
		master.mainSound = Sound("mainSound");
		// The music starts playing, and the SoundButton taps in the tests turn it off and then on
		// again.
		master.mainSound.Play();
		master.exoSound = Sound("exoSound");
		master.questSound = Sound("questSound");

		Charatcer1 character = new GameObject("Character").AddComponent<Charatcer1>();
		character.leveltext = Text("Character leveltext");
		character.expText = Text("Character expText");
		character.expText2 = Text("Character expText2");
		character.moneyText = Text("Character moneyText");
		character.energyText = Text("Character energyText");
		character.levelUp = Effect("levelUp");
		// Eight rank sprites; the Rank renderer starts on rank0, and the tests expect rank1 at
		// character level 5.
		character.rankSplice = Enumerable.Range(0, 8).Select(i => new Sprite { name = "rank" + i }).ToArray();
		new GameObject("Rank").AddComponent<SpriteRenderer>().sprite = character.rankSplice[0];

		// Entry n - 1 is the sword level that opens tier n: tier 2 at 2, tier 4 at 5, and tiers 7
		// to 9 all at 15.
		int[] swordGates = { 0, 2, 3, 5, 7, 10, 15, 15, 15 };
		master.mySkillz = Enumerable.Range(1, 9).Select(n => AttackQuest(n, swordGates[n - 1])).ToArray();

		MainLevelDisplay attack = new GameObject("AttackLevel").AddComponent<MainLevelDisplay>();
		// These key names match the quests' skillMainExp, so quest experience raises this level.
		attack.mainLevel = "attackmainLevel";
		attack.maincurrentExp = "attackmainExp";
		attack.mainnextLevelExp = "attackmainnextLevelExp";
		attack.nextLevelExp = 10;
		attack.leveltext = Text("AttackLevel leveltext");
		attack.expText = Text("AttackLevel expText");
		attack.expText2 = Text("AttackLevel expText2");
		attack.levelUp = Effect("attackLevelUp");

		Items1 sword = Tappable("Sword").AddComponent<Items1>();
		sword.nameItemLevel = "swordLevel";
		sword.nameNextLevelExp = "swordnextLevelExp";
		sword.nameCurrentExp = "swordcurrentExp";
		sword.nameCost = "swordCost";
		sword.namestarttime = "swordStartTime";
		sword.upgrading = "swordUpgrading";
		sword.namematerialCost = "attackMaterial";
		// Steel is the same key that the expeditions' material list and the tests use, so
		// expeditions supply the sword's material.
		sword.nameTypeMaterial = "Steel";
		sword.materialCost = 2;
		sword.itemNextLevelExp = 10;
		// The tests expect a tap to take 50 money and 2 Steel, and a tap with exactly 50 money to
		// be refused.
		sword.upgradeCost = 50;
		sword.energy = 1;
		sword.levelText = Text("Sword levelText");
		sword.expText = Text("Sword expText");
		sword.expText2 = Text("Sword expText2");
		sword.moneyCostText = Text("Sword moneyCostText");
		sword.energyCostText = Text("Sword energyCostText");
		sword.materialsCostText = Text("Sword materialsCostText");
		sword.levelUp = Effect("swordLevelUp");

		for (int n = 1; n <= 9; n++)
			Expedition(n);

		Acheivements achievements = new GameObject("Achievements").AddComponent<Acheivements>();
		achievements.acheivementUnlocked = Effect("acheivementUnlocked");
		achievements.characterText = Text("Achievements characterText");
		achievements.attackText = Text("Achievements attackText");
		achievements.defenseText = Text("Achievements defenseText");
		achievements.archeryText = Text("Achievements archeryText");
		achievements.blacksmithText = Text("Achievements blacksmithText");
		achievements.huntingText = Text("Achievements huntingText");
		achievements.fishingText = Text("Achievements fishingText");
		achievements.jewelleryText = Text("Achievements jewelleryText");
		achievements.miningText = Text("Achievements miningText");
		achievements.tradingText = Text("Achievements tradingText");

		Materials materials = new GameObject("Materials").AddComponent<Materials>();
		materials.wood = Text("Materials wood");
		materials.bronze = Text("Materials bronze");
		materials.steel = Text("Materials steel");
		materials.iron = Text("Materials iron");
		materials.fur = Text("Materials fur");
		materials.meat = Text("Materials meat");
		materials.gold = Text("Materials gold");
		materials.silver = Text("Materials silver");
		materials.copper = Text("Materials copper");

		// Each button takes the next spot, so it can be tapped by name.
		foreach (string button in new[] { "Button1", "Button2", "Button3", "Button4", "Button5", "AttackSkill", "DefenseSkill",
				"HuntingSkill", "FishingSkill", "MiningSkill", "ArcherySkill", "BlacksmithingSkill", "JewelerySkill", "TradingSkill",
				"AchievmentsButton", "HelpButton", "SoundButton" })
			Tappable(button);
		return master;
	}

	// Tier n: 5n seconds, 10n to 20n money, 5n character and attack experience, energy as Master
	// charges; its panel shows once the sword reaches the gate.
	static SkillActivities AttackQuest(int n, int swordGate) {
		string name = "Attack" + n, key = "attack" + n;
		SkillActivities quest = Tappable(name).AddComponent<SkillActivities>();
		quest.nameNextLevelExp = key + "nextLevelExp";
		quest.nameLevel = key + "Level";
		quest.nameCurrentExp = key + "currentExp";
		quest.nameMaxMoney = key + "maxMoney";
		quest.nameMinMoney = key + "minMoney";
		quest.namecharacterExpGained = key + "characterExpGained";
		quest.nameskillExpGained = key + "skillExpGained";
		quest.starttimeName = key + "StartTime";
		quest.upgrading = key + "Upgrading";
		// Every tier feeds the shared attack experience key.
		quest.skillMainExp = "attackmainExp";
		// Matches the sword's level key, so sword upgrades open the tiers.
		quest.unlockItemLevel = "swordLevel";
		quest.unlockLevel = swordGate;
		// Integer division gives 1 energy for tiers 1 to 3, 2 for tiers 4 to 6 and 3 for tiers 7
		// to 9.
		quest.engyCost = (n + 2) / 3;
		quest.NextLevelExp = 5 * n;
		quest.minmoney = 10 * n;
		// One above the top of the label, so 21 for n = 1, while the tests expect tier 1 to pay 10
		// to 20.
		quest.maxmoney = 20 * n + 1;
		quest.moneytextString = 10 * n + " - " + 20 * n;
		quest.characterExpGained = 5 * n;
		quest.skillExpEarned = 5 * n;
		// Panel texts start hidden; the tests find Attack1's shown after the first second and
		// Attack2's only once the sword reaches 2.
		quest.energyCst = Text(name + " energyCst", shown: false);
		quest.expText = Text(name + " expText", shown: false);
		quest.expText2 = Text(name + " expText2", shown: false);
		quest.moneyErned = Text(name + " moneyErned", shown: false);
		quest.unlockText = Text(name + " unlockText", "Sword level " + swordGate);
		quest.unlockImg = Placeholder(name + " unlockImg");
		quest.progressBar = new GameObject(name + " progressBar");
		quest.progressBar.AddComponent<Animation>();
		return quest;
	}

	// Expedition n: 5n seconds, n to 3n - 1 of a material, 5n character experience, energy as
	// Master charges; it opens at character level n.
	static void Expedition(int n) {
		// The tests read the same key prefix.
		string name = "Expedition" + n, key = "expedtion" + n;
		GameObject tappable = Tappable(name);
		// A disabled collider is skipped by the ray; the tests find Expedition1 tappable after the
		// first second at level 1, and Expedition2 only at level 2.
		tappable.collider.enabled = false;
		Expedition expedition = tappable.AddComponent<Expedition>();
		expedition.starttimeName = key + "StartTime";
		expedition.nameNextLevelExp = key + "nextLevelExp";
		expedition.namecharacterExpGained = key + "characterExpGained";
		expedition.nameCurrentExp = key + "currentExp";
		expedition.upgrading = key + "Upgrading";
		// The tests select index 2 to receive Steel.
		expedition.materialsArray = new[] { "Wood", "Bronze", "Steel", "Iron", "Fur", "Meat", "Gold", "Silver", "Copper" };
		expedition.minMaterials = n;
		expedition.maxMaterials = 3 * n;
		// Expeditions 1 to 3 cost 1 energy, and later ones cost 2.
		expedition.energyCost = n <= 3 ? 1 : 2;
		expedition.NextLevelExp = 5 * n;
		expedition.characterExpGained = 5 * n;
		expedition.unlockLevel = n;
		expedition.energyCst = Text(name + " energyCst", shown: false);
		expedition.expText = Text(name + " expText", shown: false);
		expedition.expText2 = Text(name + " expText2", shown: false);
		expedition.materialWin = Text(name + " materialWin", shown: false);
		expedition.unlockText = Text(name + " unlockText", "Character level " + n);
		expedition.unlockImg = Placeholder(name + " unlockImg");
		expedition.progressBar = new GameObject(name + " progressBar");
		expedition.progressBar.AddComponent<Animation>();
	}

	// The tilt round: Piss2 on the stream, every object that its fields name, and a target.
	public static Piss2 Piss() {
		// Piss builds no tappables, so the spot count is not reset here.
		PlayerLoop.Reset();
		GameObject cam = new GameObject("cam");
		cam.AddComponent<Camera>();
		cam.AddComponent<Animation>();
		cam.AddComponent<AudioSource>();
		cam.transform.position = new Vector3(0, 6, 1);

		// Program passes this object to Host.Hit as the particle that strikes the target.
		Piss2 game = new GameObject("stream").AddComponent<Piss2>();
		game.piss = game.gameObject.AddComponent<ParticleSystem>();
		game.cam = cam;
		game.instructions = Text("instructions", "Tilt to aim, hit the target ten times").gameObject;
		// An inactive object is skipped by Find and FindObjectsOfType, so Show leaves it out until
		// it is turned on.
		game.instructions.SetActive(false);
		game.dood = new GameObject("dood");
		game.dood.AddComponent<AudioSource>();
		game.splash = new GameObject("splash");
		game.splash.AddComponent<ParticleEmitter>();
		game.character = new GameObject("character");
		game.character.SetActive(false);
		game.time = Text("time", shown: false).gameObject;
		// Host.Show prints this object's material colour, which the Placeholder's Renderer
		// supplies.
		game.water = Placeholder("water", false);
		game.endScore = Text("endScore", shown: false).gameObject;
		game.highScore = Text("highScore", shown: false).gameObject;
		game.restartFont = Text("restartFont", "Touch to play again", false).gameObject;
		game.fade = Placeholder("fade");
		game.hand = new GameObject("hand");
		game.advertisement = new GameObject("advertisement");
		game.logo = new GameObject("logo");
		game.startSound = new GameObject("startSound");
		game.startSound.AddComponent<AudioSource>();
		game.celebration = Sound("celebration");
		// Host.Hit("target") sends OnParticleCollision to it, and each hit adds one to
		// Piss2.score.
		new GameObject("target").AddComponent<PissTarget>();
		return game;
	}
}
