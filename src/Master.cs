/*
 * Runs a click-driven upgrade hub that keeps all of its game state in PlayerPrefs. Each left click
 * starts MainUpGradeCenter, which casts a ray from the main camera and compares the hit collider's
 * name against skill tiers, expeditions, equipment items and navigation buttons. A matching
 * upgrade spends energy (and, for items, money and a material), saves the current time as a
 * binary-encoded string under a "...StartTime" key, and sets the matching "...Upgrading" flag to
 * 1; no branch here starts that upgrade again while the flag is nonzero. GuiCenter re-reads money
 * and energy every 0.02 s to refresh two labels, and Start also runs Initialise to call
 * StartUpdating on each SkillActivities entry, one per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Meant to sit on a scene object with its public references assigned in the Inspector; none of the
/// TextMesh, AudioSource or camera fields is null-checked before use, so an unassigned one throws
/// the first time a branch that uses it runs.
/// </summary>
[Serializable]
public class Master : MonoBehaviour {

	/// <summary>
	/// Every branch that starts a skill, expedition or item upgrade overwrites this with
	/// DateTime.Now, not only the attack ones, so after a click it holds the start of the most
	/// recent upgrade; the lasting copy is the string written to that upgrade's StartTime key.
	/// </summary>
	public DateTime attackstartTime;

	/// <summary>
	/// The navigation branches move this object's transform to fixed world positions; the click ray
	/// itself is cast through Camera.main instead.
	/// </summary>
	public GameObject maincam;

	/// <summary>
	/// GuiCenter rewrites this every 0.02 s as "Energy = " followed by the whole stored energy
	/// value.
	/// </summary>
	public TextMesh energyText;

	/// <summary>
	/// GuiCenter rewrites this every 0.02 s, shortening money to a "k" or "m" suffix once it
	/// reaches 1000.
	/// </summary>
	public TextMesh moneyText;

	/// <summary>
	/// Played when an equipment item upgrade starts (Sword, Bow, Shield, Pick, Anvil, Coat, Rod,
	/// Ring or Coin), after its energy, money and material have been deducted.
	/// </summary>
	public AudioSource itemSound;

	/// <summary>
	/// Stopped and started by the SoundButton branch; mainMusic records which of the two the toggle
	/// last chose.
	/// </summary>
	public AudioSource mainSound;

	/// <summary>
	/// Start sets this to true without calling mainSound.Play, so the first SoundButton click
	/// always takes the Stop branch and sets it to false; whether music is audible before that
	/// depends on how mainSound is configured in the scene.
	/// </summary>
	public bool mainMusic = false;

	/// <summary>
	/// Played when any of the nine Expedition colliders starts an expedition, in place of the
	/// questSound used by skill tiers.
	/// </summary>
	public AudioSource exoSound;

	/// <summary>
	/// Played when a tier of Attack, Defense, Hunting, Mining, Blacksmithing, Archery, Fishing,
	/// Jewelery or Trading starts, before the energy is deducted.
	/// </summary>
	public AudioSource questSound;

	/// <summary>
	/// Initialise calls StartUpdating on each entry in index order; a null entry throws inside that
	/// coroutine, which ends it and leaves every later entry without its call.
	/// </summary>
	public SkillActivities[] mySkillz;


	/// <summary>
	/// InvokeRepeating waits 0.02 s before the first GuiCenter call and repeats it at that period,
	/// so the labels show real values from almost the first frame. It looks the method up by its
	/// string name, so renaming GuiCenter would stop the refresh with no compile error. Initialise
	/// is started as a coroutine because it yields once per skill entry.
	/// </summary>
	public virtual void Start() {
		InvokeRepeating("GuiCenter", 0.02f, 0.02f);
		mainMusic = true;
		StartCoroutine(Initialise());
	}

	/// <summary>
	/// GetMouseButtonDown is true only on the frame the button goes down, so holding the button
	/// starts one coroutine, not one per frame. A new click does not wait for an earlier
	/// MainUpGradeCenter still paused in its 0.2 s delay, so two or more can be pending at once.
	/// </summary>
	public virtual void Update() {
		if (Input.GetMouseButtonDown(0)) {
			StartCoroutine(MainUpGradeCenter());
		}
	}

	/// <summary>
	/// This calls StartUpdating on each entry of mySkillz, one per frame, spreading the calls over
	/// mySkillz.Length frames. An empty array ends at once, and a null array throws on Length.
	/// </summary>
	public virtual IEnumerator Initialise() {
		int i = 0;
		while (i < mySkillz.Length) {
			mySkillz[i].StartUpdating();
			i++;
			yield return null;
		}
	}

	/// <summary>
	/// Picks one of three money formats by range and reads the "money" key afresh for each test,
	/// then formats energy; GetInt returns 0 for a key that was never written, so a new save shows
	/// "Money = 0" and "Energy = 0".
	/// </summary>
	public virtual void GuiCenter() {
		// Values from 1000 to 999999 are shown in thousands with one decimal: 1500 / 1000f is 1.5,
		// giving "Money = 1.5k", and 999999 gives 999.999, which F1 rounds to "1000.0k".
		if ((PlayerPrefs.GetInt("money") >= 1000) && (PlayerPrefs.GetInt("money") <= 999999)) {
			moneyText.text = "Money = " + (PlayerPrefs.GetInt("money") / 1000f).ToString("F1") + "k";
		} else if (PlayerPrefs.GetInt("money") >= 1000000) {
			// From one million up the value is shown in millions with two decimals: 2345678 /
			// 1000000f is about 2.3457, shown as "2.35m", and the int maximum 2147483647 shows as
			// "2147.48m". A float keeps about seven significant digits, which the two-decimal
			// output stays well within.
			moneyText.text = "Money = " + (PlayerPrefs.GetInt("money") / 1000000f).ToString("F2") + "m";
		} else {
			// Below 1000, including zero and negative balances, the int is printed whole, since
			// "F0" on an int adds no decimals: 999 shows as "Money = 999" and -5 as "Money = -5".
			moneyText.text = "Money = " + PlayerPrefs.GetInt("money").ToString("F0");
		}
		// Energy is never abbreviated, so 12000 energy shows as "Energy = 12000".
		energyText.text = "Energy = " + PlayerPrefs.GetInt("energy").ToString("F0");
	}

	/// <summary>
	/// Casts one ray through the mouse position and acts on the first collider hit. The upgrade
	/// checks are separate if statements, but each compares the same collider name with a different
	/// literal, so at most one fires per click; the navigation checks at the end form an else-if
	/// chain. The method is an iterator only because some navigation branches wait 0.2 s, so it
	/// must be run through StartCoroutine as Update does; calling it directly returns an enumerator
	/// and runs none of its body.
	/// </summary>
	public virtual IEnumerator MainUpGradeCenter() {
		// Camera.main finds the enabled camera tagged MainCamera; if there is none it returns
		// null, this line throws, and the coroutine ends before any PlayerPrefs value changes.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// RaycastHit is a struct, so this default value is only a placeholder that the out
		// parameter replaces when Raycast succeeds.
		RaycastHit hit = new RaycastHit();
		// 100 is the maximum ray length in world units; a collider further away, or on a layer
		// excluded by the default raycast mask, cannot be clicked, and a miss skips everything
		// below.
		if (Physics.Raycast(ray, out hit, 100)) {
			// hit.collider.name is the name of the GameObject holding the collider, so renaming a
			// scene object silently disconnects it from its branch. Tier-one skills need only
			// energy above 0 and their own idle flag. A fresh save reads 0 for both "energy" and
			// "attack1Upgrading", so nothing starts until energy has been granted elsewhere.
			if (hit.collider.name == "Attack1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("attack1Upgrading") == 0) {
				// AudioSource.Play restarts the clip from the beginning if it is already playing,
				// so quick clicks on several skills cut the sound short each time.
				questSound.Play();
				// Energy is read again rather than reused from the guard; with 1 stored this
				// writes 0, and the > 0 guard keeps this one-energy tier from pushing it below
				// zero.
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				// ToBinary packs the ticks and the DateTime Kind into one long, which is saved as
				// a decimal string because PlayerPrefs has no long type; reading it back needs
				// long.Parse followed by DateTime.FromBinary to recover the same local time.
				PlayerPrefs.SetString("attack1StartTime", attackstartTime.ToBinary().ToString());
				// Setting the flag to 1 is what stops a second click from starting Attack1 again
				// and spending energy twice; no code in this class sets any Upgrading flag back to
				// 0.
				PlayerPrefs.SetInt("attack1Upgrading", 1);
			}
			// Tiers two and three still cost one energy but also need "swordLevel" at or above the
			// tier's threshold, 2 and 3 here; with swordLevel 2 a click on Attack2 starts it while
			// a click on Attack3 does nothing at all, not even a sound.
			if (hit.collider.name == "Attack2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("swordLevel") >= 2 && PlayerPrefs.GetInt("attack2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack2Upgrading", 1);
			}
			if (hit.collider.name == "Attack3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("swordLevel") >= 3 && PlayerPrefs.GetInt("attack3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack3Upgrading", 1);
			}
			// Tier four is the first to cost two energy: the guard energy > 1 means at least 2 are
			// stored, so 2 - 2 leaves 0 at worst. It also needs swordLevel 5 or more.
			if (hit.collider.name == "Attack4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("swordLevel") >= 5 && PlayerPrefs.GetInt("attack4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack4Upgrading", 1);
			}
			// Tiers five and six follow the same two-energy rule, with swordLevel thresholds of 7
			// and 10.
			if (hit.collider.name == "Attack5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("swordLevel") >= 7 && PlayerPrefs.GetInt("attack5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack5Upgrading", 1);
			}
			if (hit.collider.name == "Attack6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("swordLevel") >= 10 && PlayerPrefs.GetInt("attack6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack6Upgrading", 1);
			}
			// Tiers seven to nine cost three energy, guarded by energy > 2. All three attack tiers
			// here compare swordLevel with the same threshold of 15, so reaching 15 unlocks
			// Attack7, Attack8 and Attack9 together.
			if (hit.collider.name == "Attack7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("swordLevel") >= 15 && PlayerPrefs.GetInt("attack7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack7Upgrading", 1);
			}
			if (hit.collider.name == "Attack8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("swordLevel") >= 15 && PlayerPrefs.GetInt("attack8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack8Upgrading", 1);
			}
			if (hit.collider.name == "Attack9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("swordLevel") >= 15 && PlayerPrefs.GetInt("attack9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("attack9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("attack9Upgrading", 1);
			}
			// Defense tiers use the same energy costs as attack (one for tiers one to three, two
			// for four to six, three for seven to nine) but are gated by "shieldLevel", with
			// thresholds 2, 3, 5, 7, 10, 15, 20 and 25 for tiers two to nine.
			if (hit.collider.name == "Defense1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("defense1Upgrading") == 0) {
				questSound.Play();
				new WaitForSeconds(1);
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense1Upgrading", 1);
			}
			// The level test uses >=, so hitting a threshold exactly is enough: shieldLevel 3
			// unlocks Defense2 and Defense3 but not Defense4, which needs 5.
			if (hit.collider.name == "Defense2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("shieldLevel") >= 2 && PlayerPrefs.GetInt("defense2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense2Upgrading", 1);
			}
			if (hit.collider.name == "Defense3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("shieldLevel") >= 3 && PlayerPrefs.GetInt("defense3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense3Upgrading", 1);
			}
			if (hit.collider.name == "Defense4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("shieldLevel") >= 5 && PlayerPrefs.GetInt("defense4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense4Upgrading", 1);
			}
			if (hit.collider.name == "Defense5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("shieldLevel") >= 7 && PlayerPrefs.GetInt("defense5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense5Upgrading", 1);
			}
			if (hit.collider.name == "Defense6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("shieldLevel") >= 10 && PlayerPrefs.GetInt("defense6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense6Upgrading", 1);
			}
			// Unlike the attack tiers, each of the last three defense tiers needs a higher level:
			// 15 here, then 20 for Defense8 and 25 for Defense9.
			if (hit.collider.name == "Defense7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("shieldLevel") >= 15 && PlayerPrefs.GetInt("defense7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense7Upgrading", 1);
			}
			if (hit.collider.name == "Defense8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("shieldLevel") >= 20 && PlayerPrefs.GetInt("defense8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense8Upgrading", 1);
			}
			if (hit.collider.name == "Defense9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("shieldLevel") >= 25 && PlayerPrefs.GetInt("defense9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("defense9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("defense9Upgrading", 1);
			}
			// Hunting tiers are gated by "coatLevel", the level raised by the Coat item branch's
			// key family, with the same thresholds and energy costs as the defense tiers; Hunting1
			// needs only energy and an idle "hunting1Upgrading" flag.
			if (hit.collider.name == "Hunting1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("hunting1Upgrading") == 0) {
				questSound.Play();
				new WaitForSeconds(1);
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting1Upgrading", 1);
			}
			// Each tier writes its own "huntingNStartTime" and "huntingNUpgrading" keys, so
			// several hunting tiers can be in progress at the same time as long as energy lasts.
			if (hit.collider.name == "Hunting2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("coatLevel") >= 2 && PlayerPrefs.GetInt("hunting2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting2Upgrading", 1);
			}
			if (hit.collider.name == "Hunting3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("coatLevel") >= 3 && PlayerPrefs.GetInt("hunting3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting3Upgrading", 1);
			}
			if (hit.collider.name == "Hunting4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("coatLevel") >= 5 && PlayerPrefs.GetInt("hunting4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting4Upgrading", 1);
			}
			if (hit.collider.name == "Hunting5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("coatLevel") >= 7 && PlayerPrefs.GetInt("hunting5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting5Upgrading", 1);
			}
			if (hit.collider.name == "Hunting6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("coatLevel") >= 10 && PlayerPrefs.GetInt("hunting6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting6Upgrading", 1);
			}
			// From Hunting7 on, three energy is taken and coatLevel must reach 15, 20 or 25 for
			// tiers seven, eight and nine.
			if (hit.collider.name == "Hunting7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("coatLevel") >= 15 && PlayerPrefs.GetInt("hunting7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting7Upgrading", 1);
			}
			if (hit.collider.name == "Hunting8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("coatLevel") >= 20 && PlayerPrefs.GetInt("hunting8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting8Upgrading", 1);
			}
			if (hit.collider.name == "Hunting9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("coatLevel") >= 25 && PlayerPrefs.GetInt("hunting9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("hunting9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("hunting9Upgrading", 1);
			}
			// Mining tiers are gated by "pickLevel" and follow the same pattern: questSound,
			// energy deduction, a "miningNStartTime" timestamp and the "miningNUpgrading" flag,
			// with thresholds 2 to 25 for tiers two to nine.
			if (hit.collider.name == "Mining1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("mining1Upgrading") == 0) {
				questSound.Play();
				new WaitForSeconds(1);
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining1Upgrading", 1);
			}
			if (hit.collider.name == "Mining2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("pickLevel") >= 2 && PlayerPrefs.GetInt("mining2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining2Upgrading", 1);
			}
			if (hit.collider.name == "Mining3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("pickLevel") >= 3 && PlayerPrefs.GetInt("mining3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining3Upgrading", 1);
			}
			// Mining4 needs pickLevel 5 and at least 2 energy, leaving the balance at 0 or above
			// after the two-energy deduction.
			if (hit.collider.name == "Mining4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("pickLevel") >= 5 && PlayerPrefs.GetInt("mining4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining4Upgrading", 1);
			}
			if (hit.collider.name == "Mining5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("pickLevel") >= 7 && PlayerPrefs.GetInt("mining5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining5Upgrading", 1);
			}
			if (hit.collider.name == "Mining6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("pickLevel") >= 10 && PlayerPrefs.GetInt("mining6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining6Upgrading", 1);
			}
			if (hit.collider.name == "Mining7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("pickLevel") >= 15 && PlayerPrefs.GetInt("mining7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining7Upgrading", 1);
			}
			if (hit.collider.name == "Mining8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("pickLevel") >= 20 && PlayerPrefs.GetInt("mining8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining8Upgrading", 1);
			}
			if (hit.collider.name == "Mining9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("pickLevel") >= 25 && PlayerPrefs.GetInt("mining9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("mining9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("mining9Upgrading", 1);
			}
			// Blacksmithing tiers are gated by "anvilLevel", with the same thresholds, energy
			// costs and key pattern as the other skills.
			if (hit.collider.name == "Blacksmithing1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("blacksmithing1Upgrading") == 0) {
				questSound.Play();
				new WaitForSeconds(1);
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing1Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("anvilLevel") >= 2 && PlayerPrefs.GetInt("blacksmithing2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing2Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("anvilLevel") >= 3 && PlayerPrefs.GetInt("blacksmithing3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing3Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("anvilLevel") >= 5 && PlayerPrefs.GetInt("blacksmithing4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing4Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("anvilLevel") >= 7 && PlayerPrefs.GetInt("blacksmithing5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing5Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("anvilLevel") >= 10 && PlayerPrefs.GetInt("blacksmithing6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing6Upgrading", 1);
			}
			// Blacksmithing7 to Blacksmithing9 take three energy each and need anvilLevel 15, 20
			// and 25 respectively.
			if (hit.collider.name == "Blacksmithing7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("anvilLevel") >= 15 && PlayerPrefs.GetInt("blacksmithing7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing7Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("anvilLevel") >= 20 && PlayerPrefs.GetInt("blacksmithing8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing8Upgrading", 1);
			}
			if (hit.collider.name == "Blacksmithing9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("anvilLevel") >= 25 && PlayerPrefs.GetInt("blacksmithing9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("blacksmithing9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("blacksmithing9Upgrading", 1);
			}
			// Archery tiers are gated by "BowLevel", spelled with a capital B like the Bow item
			// keys further down, unlike the lower-case level keys of the other skills; its
			// thresholds and costs match the other skills.
			if (hit.collider.name == "Archery1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("archery1Upgrading") == 0) {
				questSound.Play();
				new WaitForSeconds(1);
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery1Upgrading", 1);
			}
			if (hit.collider.name == "Archery2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("BowLevel") >= 2 && PlayerPrefs.GetInt("archery2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery2Upgrading", 1);
			}
			if (hit.collider.name == "Archery3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("BowLevel") >= 3 && PlayerPrefs.GetInt("archery3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery3Upgrading", 1);
			}
			// Archery4 to Archery6 cost two energy and need BowLevel 5, 7 and 10.
			if (hit.collider.name == "Archery4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("BowLevel") >= 5 && PlayerPrefs.GetInt("archery4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery4Upgrading", 1);
			}
			if (hit.collider.name == "Archery5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("BowLevel") >= 7 && PlayerPrefs.GetInt("archery5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery5Upgrading", 1);
			}
			if (hit.collider.name == "Archery6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("BowLevel") >= 10 && PlayerPrefs.GetInt("archery6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery6Upgrading", 1);
			}
			if (hit.collider.name == "Archery7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("BowLevel") >= 15 && PlayerPrefs.GetInt("archery7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery7Upgrading", 1);
			}
			if (hit.collider.name == "Archery8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("BowLevel") >= 20 && PlayerPrefs.GetInt("archery8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery8Upgrading", 1);
			}
			if (hit.collider.name == "Archery9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("BowLevel") >= 25 && PlayerPrefs.GetInt("archery9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("archery9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("archery9Upgrading", 1);
			}
			// Fishing tiers are gated by "rodLevel"; Fishing1 needs only energy above 0 and an
			// idle "fishing1Upgrading" flag.
			if (hit.collider.name == "Fishing1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("fishing1Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing1Upgrading", 1);
			}
			if (hit.collider.name == "Fishing2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("rodLevel") >= 2 && PlayerPrefs.GetInt("fishing2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing2Upgrading", 1);
			}
			if (hit.collider.name == "Fishing3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("rodLevel") >= 3 && PlayerPrefs.GetInt("fishing3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing3Upgrading", 1);
			}
			if (hit.collider.name == "Fishing4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("rodLevel") >= 5 && PlayerPrefs.GetInt("fishing4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing4Upgrading", 1);
			}
			if (hit.collider.name == "Fishing5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("rodLevel") >= 7 && PlayerPrefs.GetInt("fishing5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing5Upgrading", 1);
			}
			if (hit.collider.name == "Fishing6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("rodLevel") >= 10 && PlayerPrefs.GetInt("fishing6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing6Upgrading", 1);
			}
			// The three top fishing tiers take three energy and need rodLevel 15, 20 and 25.
			if (hit.collider.name == "Fishing7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("rodLevel") >= 15 && PlayerPrefs.GetInt("fishing7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing7Upgrading", 1);
			}
			if (hit.collider.name == "Fishing8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("rodLevel") >= 20 && PlayerPrefs.GetInt("fishing8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing8Upgrading", 1);
			}
			if (hit.collider.name == "Fishing9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("rodLevel") >= 25 && PlayerPrefs.GetInt("fishing9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("fishing9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("fishing9Upgrading", 1);
			}
			// Jewelery tiers are gated by "ringLevel" and use "jeweleryN" as the key prefix,
			// matching the collider names letter for letter.
			if (hit.collider.name == "Jewelery1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("jewelery1Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery1Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("ringLevel") >= 2 && PlayerPrefs.GetInt("jewelery2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery2Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("ringLevel") >= 3 && PlayerPrefs.GetInt("jewelery3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery3Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("ringLevel") >= 5 && PlayerPrefs.GetInt("jewelery4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery4Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("ringLevel") >= 7 && PlayerPrefs.GetInt("jewelery5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery5Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("ringLevel") >= 10 && PlayerPrefs.GetInt("jewelery6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery6Upgrading", 1);
			}
			// Jewelery7 needs at least 3 energy and ringLevel 15; the two tiers after it raise the
			// threshold to 20 and 25.
			if (hit.collider.name == "Jewelery7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("ringLevel") >= 15 && PlayerPrefs.GetInt("jewelery7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery7Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("ringLevel") >= 20 && PlayerPrefs.GetInt("jewelery8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery8Upgrading", 1);
			}
			if (hit.collider.name == "Jewelery9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("ringLevel") >= 25 && PlayerPrefs.GetInt("jewelery9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("jewelery9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("jewelery9Upgrading", 1);
			}
			// Trading tiers are gated by "coinLevel", following the same thresholds and energy
			// costs as the other skills.
			if (hit.collider.name == "Trading1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("trading1Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading1Upgrading", 1);
			}
			if (hit.collider.name == "Trading2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("coinLevel") >= 2 && PlayerPrefs.GetInt("trading2Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading2Upgrading", 1);
			}
			if (hit.collider.name == "Trading3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("coinLevel") >= 3 && PlayerPrefs.GetInt("trading3Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading3Upgrading", 1);
			}
			if (hit.collider.name == "Trading4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("coinLevel") >= 5 && PlayerPrefs.GetInt("trading4Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading4Upgrading", 1);
			}
			if (hit.collider.name == "Trading5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("coinLevel") >= 7 && PlayerPrefs.GetInt("trading5Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading5Upgrading", 1);
			}
			if (hit.collider.name == "Trading6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("coinLevel") >= 10 && PlayerPrefs.GetInt("trading6Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading6Upgrading", 1);
			}
			// Trading7 to Trading9 take three energy and need coinLevel 15, 20 and 25.
			if (hit.collider.name == "Trading7" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("coinLevel") >= 15 && PlayerPrefs.GetInt("trading7Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading7Upgrading", 1);
			}
			if (hit.collider.name == "Trading8" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("coinLevel") >= 20 && PlayerPrefs.GetInt("trading8Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading8Upgrading", 1);
			}
			if (hit.collider.name == "Trading9" && PlayerPrefs.GetInt("energy") > 2 && PlayerPrefs.GetInt("coinLevel") >= 25 && PlayerPrefs.GetInt("trading9Upgrading") == 0) {
				questSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-3);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("trading9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("trading9Upgrading", 1);
			}
			// Expeditions have no level requirement and play exoSound. Their keys use the prefix
			// "expedtion" while the collider names use "Expedition", so searching for one spelling
			// will not find the other.
			if (hit.collider.name == "Expedition1" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("expedtion1Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion1StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion1Upgrading", 1);
			}
			if (hit.collider.name == "Expedition2" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("expedtion2Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion2StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion2Upgrading", 1);
			}
			if (hit.collider.name == "Expedition3" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("expedtion3Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion3StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion3Upgrading", 1);
			}
			// Expeditions four to nine all cost two energy, guarded by energy > 1; no expedition
			// costs three.
			if (hit.collider.name == "Expedition4" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("expedtion4Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion4StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion4Upgrading", 1);
			}
			if (hit.collider.name == "Expedition5" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("expedtion5Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion5StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion5Upgrading", 1);
			}
			if (hit.collider.name == "Expedition6" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("expedtion6Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion6StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion6Upgrading", 1);
			}
			if (hit.collider.name == "Expedition7" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("expedtion7Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion7StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion7Upgrading", 1);
			}
			if (hit.collider.name == "Expedition8" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("expedtion8Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion8StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion8Upgrading", 1);
			}
			if (hit.collider.name == "Expedition9" && PlayerPrefs.GetInt("energy") > 1 && PlayerPrefs.GetInt("expedtion9Upgrading") == 0) {
				exoSound.Play();
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-2);
				attackstartTime = DateTime.Now;
				PlayerPrefs.SetString("expedtion9StartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("expedtion9Upgrading", 1);
			}
			// Equipment upgrades need energy above 0, money strictly greater than the stored cost,
			// enough of one material, and an idle flag. With money 500 and swordCost 500 the test
			// 500 > 500 fails, while Steel 10 against attackMaterial 10 passes because that test
			// uses >=. With no cost keys stored both read 0, so the sword needs only money above 0
			// and spends just one energy.
			if (hit.collider.name == "Sword" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("swordCost") && PlayerPrefs.GetInt("Steel") >= PlayerPrefs.GetInt("attackMaterial") && PlayerPrefs.GetInt("swordUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				// Because of the strict money guard, subtracting the cost always leaves at least
				// 1; for example 800 - 500 = 300.
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("swordCost"));
				// The material can reach 0 here, since the guard allows spending exactly what is
				// held: 10 Steel minus attackMaterial 10 leaves 0.
				PlayerPrefs.SetInt("Steel", PlayerPrefs.GetInt("Steel")-PlayerPrefs.GetInt("attackMaterial"));
				attackstartTime = DateTime.Now;
				// Unlike the skill branches, the sound plays after the deductions; all of it runs
				// within the same frame.
				itemSound.Play();
				// The start time goes under "swordStartTime" and the flag under "swordUpgrading",
				// the sword's own pair, separate from the attack skill tiers' keys.
				PlayerPrefs.SetString("swordStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("swordUpgrading", 1);
			}
			// The bow is paid for in "Wood" against "BowMaterial", with its cost, time and flag
			// keys all spelled with a capital B.
			if (hit.collider.name == "Bow" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("BowCost") && PlayerPrefs.GetInt("Wood") >= PlayerPrefs.GetInt("BowMaterial") && PlayerPrefs.GetInt("BowUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("BowCost"));
				PlayerPrefs.SetInt("Wood", PlayerPrefs.GetInt("Wood")-PlayerPrefs.GetInt("BowMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("BowStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("BowUpgrading", 1);
			}
			// The shield spends "Iron" against "shieldMaterial" and money against "shieldCost".
			if (hit.collider.name == "Shield" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("shieldCost") && PlayerPrefs.GetInt("Iron") >= PlayerPrefs.GetInt("shieldMaterial") && PlayerPrefs.GetInt("shieldUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("shieldCost"));
				PlayerPrefs.SetInt("Iron", PlayerPrefs.GetInt("Iron")-PlayerPrefs.GetInt("shieldMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("shieldStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("shieldUpgrading", 1);
			}
			// The pick spends "Copper" against "pickMaterial" and money against "pickCost".
			if (hit.collider.name == "Pick" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("pickCost") && PlayerPrefs.GetInt("Copper") >= PlayerPrefs.GetInt("pickMaterial") && PlayerPrefs.GetInt("pickUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("pickCost"));
				PlayerPrefs.SetInt("Copper", PlayerPrefs.GetInt("Copper")-PlayerPrefs.GetInt("pickMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("pickStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("pickUpgrading", 1);
			}
			// The anvil spends "Bronze" against "anvilMaterial" and money against "anvilCost".
			if (hit.collider.name == "Anvil" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("anvilCost") && PlayerPrefs.GetInt("Bronze") >= PlayerPrefs.GetInt("anvilMaterial") && PlayerPrefs.GetInt("anvilUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("anvilCost"));
				PlayerPrefs.SetInt("Bronze", PlayerPrefs.GetInt("Bronze")-PlayerPrefs.GetInt("anvilMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("anvilStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("anvilUpgrading", 1);
			}
			// The coat spends "Fur" against "coatMaterial" and money against "coatCost".
			if (hit.collider.name == "Coat" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("coatCost") && PlayerPrefs.GetInt("Fur") >= PlayerPrefs.GetInt("coatMaterial") && PlayerPrefs.GetInt("coatUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("coatCost"));
				PlayerPrefs.SetInt("Fur", PlayerPrefs.GetInt("Fur")-PlayerPrefs.GetInt("coatMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("coatStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("coatUpgrading", 1);
			}
			// The rod spends "Meat" against "rodMaterial" and money against "rodCost".
			if (hit.collider.name == "Rod" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("rodCost") && PlayerPrefs.GetInt("Meat") >= PlayerPrefs.GetInt("rodMaterial") && PlayerPrefs.GetInt("rodUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("rodCost"));
				PlayerPrefs.SetInt("Meat", PlayerPrefs.GetInt("Meat")-PlayerPrefs.GetInt("rodMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("rodStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("rodUpgrading", 1);
			}
			// The ring spends "Silver" against "ringMaterial" and money against "ringCost".
			if (hit.collider.name == "Ring" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("ringCost") && PlayerPrefs.GetInt("Silver") >= PlayerPrefs.GetInt("ringMaterial") && PlayerPrefs.GetInt("ringUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("ringCost"));
				PlayerPrefs.SetInt("Silver", PlayerPrefs.GetInt("Silver")-PlayerPrefs.GetInt("ringMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("ringStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("ringUpgrading", 1);
			}
			// The coin spends "Gold" against "coinMaterial" and money against "coinCost".
			if (hit.collider.name == "Coin" && PlayerPrefs.GetInt("energy") > 0 && PlayerPrefs.GetInt("money") > PlayerPrefs.GetInt("coinCost") && PlayerPrefs.GetInt("Gold") >= PlayerPrefs.GetInt("coinMaterial") && PlayerPrefs.GetInt("coinUpgrading") == 0) {
				PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy")-1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-PlayerPrefs.GetInt("coinCost"));
				PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold")-PlayerPrefs.GetInt("coinMaterial"));
				attackstartTime = DateTime.Now;
				itemSound.Play();
				PlayerPrefs.SetString("coinStartTime", attackstartTime.ToBinary().ToString());
				PlayerPrefs.SetInt("coinUpgrading", 1);
			}
			// Only the navigation checks form an else-if chain, and they run after all upgrade
			// checks, so a click on an upgrade collider passes through all of them without moving
			// the camera. Each button sets an absolute position, and most share the height y =
			// 3.88282.
			if (hit.collider.name == "Button2") {
				maincam.transform.position = new Vector3(1.3f, 3.88282f, 7.24779f);
			} else if (hit.collider.name == "Button1") {
				maincam.transform.position = new Vector3(-3.3322f, 3.88282f, 1.56274f);
			} else if (hit.collider.name == "Button3") {
				maincam.transform.position = new Vector3(1.3f, 3.88282f, -4.4389f);
			} else if (hit.collider.name == "AttackSkill") {
				yield return new WaitForSeconds(0.2f);
				// The skill pages lie along z = 1.57649, ordered by increasing x: Attack, Defense,
				// Hunting, Mining, Blacksmithing, Archery, Fishing, Jewelery and Trading, each
				// roughly 3.5 units past the one before.
				maincam.transform.position = new Vector3(1.3f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "DefenseSkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(4.961229f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "HuntingSkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(8.606405f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "FishingSkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(22.1721f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "MiningSkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(11.8713f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "ArcherySkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(18.8364f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "BlacksmithingSkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(15.0831f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "JewelerySkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(25.6488f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "TradingSkill") {
				yield return new WaitForSeconds(0.2f);
				maincam.transform.position = new Vector3(29.0579f, 3.88282f, 1.57649f);
			} else if (hit.collider.name == "Button4") {
				maincam.transform.position = new Vector3(6.1973f, 3.8822f, 6.98149f);
			} else if (hit.collider.name == "Button5") {
				maincam.transform.position = new Vector3(-2.8958f, 3.88282f, 7.14827f);
			} else if (hit.collider.name == "AchievmentsButton") {
				maincam.transform.position = new Vector3(-3.3322f, 3.88282f, -4.2351f);
			} else if (hit.collider.name == "HelpButton") {
				maincam.transform.position = new Vector3(-7.3221f, 3.88282f, 1.56274f);
			} else if (hit.collider.name == "SoundButton") {
				if (mainMusic == true) {
					mainSound.Stop();
					mainMusic = false;
				} else if (mainMusic == false) {
					mainSound.Play();
					mainMusic = true;
				}
			}
		}
	}

	public virtual void Main() {
	}
}
