/*
 * An item that levels up when tapped. A tap over the collider named "Items" spends one Charatcer
 * energy and the saved upgradeCost in money, then starts Upgrading. Upgrading fills itemExp by
 * 0.02 per call until it reaches the saved itemNextLevelExp. It then raises the level, gives the
 * energy back, raises the cost, shrinks Skills.skillNextLevelExp and sets a new cooldown.
 * ButtonStart and Upgrading take turns: Upgrading cancels ButtonStart on its first call and
 * schedules it again when it finishes. SettingPrefs writes a field only when it is above the saved
 * value, so this code never lowers a saved value.
 */
using System;
using UnityEngine;

[Serializable]
public class Items : MonoBehaviour {
	public int itemLevel;
	
	public float itemExp;
	
	public int itemNextLevelExp;
	
	public int upgradeCost;
	
	public TextMesh levelText;
	
	public GameObject progressBar;
	
	public TextMesh expText;
	
	[NonSerialized]
	public static float coolDownEarned;
	
	private bool tapped;
	
	public virtual void Start() {
		// A new save gets 5 on the first SettingPrefs call, because 5 is above the missing key's
		// 0.
		itemNextLevelExp = 5;
		InvokeRepeating("ButtonStart", 0.02f, 0.02f);
		InvokeRepeating("SettingPrefs", 0.02f, 0.02f);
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
		levelText.text = "Level :" + PlayerPrefs.GetInt("ItemLevel").ToString("F0");
		expText.text = itemExp + " / " + PlayerPrefs.GetInt("itemNextLevelExp").ToString("F0");
		RaycastHit hit = new RaycastHit();
		// The ray is cast from the pointer's position at the time of this call, not at the time of
		// the press.
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100)) {
			if (hit.collider.name == "Items") {
				if (tapped) {
					if (Charatcer.energy > 0) {
						// Strictly less than: with money 100 and cost 100, the upgrade is refused.
						if (PlayerPrefs.GetInt("upgradeCost") < Charatcer.money) {
							Charatcer.energy = (Charatcer.energy - 1);
							Charatcer.money -= PlayerPrefs.GetInt("upgradeCost");
							InvokeRepeating("Upgrading", 0.02f, 0.02f);
						}
					}
				}
			}
		}
		// Cleared on every call, so a press that missed the collider is not carried into a later
		// call.
		tapped = false;
	}
	
	public virtual void Upgrading() {
		// Update sets tapped only while ButtonStart is scheduled, so presses during an upgrade are
		// dropped.
		CancelInvoke("ButtonStart");
		itemExp += 0.02f;
		expText.text = itemExp.ToString("f0") + " / " + PlayerPrefs.GetInt("itemNextLevelExp").ToString("F0");
		progressBar.animation["ProgressBar"].time = itemExp / PlayerPrefs.GetInt("itemNextLevelExp");
		progressBar.animation.Play();
		if (!(itemExp < PlayerPrefs.GetInt("itemNextLevelExp"))) {
			itemLevel++;
			Charatcer.energy = (Charatcer.energy + 1);
			upgradeCost += 10;
			// Uses the cooldown saved at the previous level. For example, a saved 0.05 multiplies
			// the skill target by 0.95.
			Skills.skillNextLevelExp *= 1 - PlayerPrefs.GetFloat("coolDownEarned");
			// The new itemLevel, which SettingPrefs has not yet saved as ItemLevel.
			coolDownEarned = 0.05f * itemLevel;
			CancelInvoke("Upgrading");
			InvokeRepeating("ButtonStart", 0.02f, 0.02f);
			// Example: saved 5 at the new itemLevel 2 gives 10.
			itemNextLevelExp = PlayerPrefs.GetInt("itemNextLevelExp") * itemLevel;
			itemExp = 0;
		}
	}
	
	public virtual void SettingPrefs() {
		if (itemLevel > PlayerPrefs.GetInt("ItemLevel")) {
			PlayerPrefs.SetInt("ItemLevel", itemLevel);
		}
		if (itemNextLevelExp > PlayerPrefs.GetInt("itemNextLevelExp")) {
			PlayerPrefs.SetInt("itemNextLevelExp", itemNextLevelExp);
		}
		if (upgradeCost > PlayerPrefs.GetInt("upgradeCost")) {
			PlayerPrefs.SetInt("upgradeCost", upgradeCost);
		}
		if (!(coolDownEarned <= PlayerPrefs.GetFloat("coolDownEarned"))) {
			PlayerPrefs.SetFloat("coolDownEarned", coolDownEarned);
		}
	}
	
	public virtual void Main() {
	}
}
