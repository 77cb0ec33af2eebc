/*
 * Runs one timed expedition whose state lives in PlayerPrefs under key names set in the inspector,
 * so several instances keep separate progress. ButtonStart seeds duration and reward, unlocks the
 * entry by character level and refreshes the texts, while Upgrading measures real elapsed time
 * whenever the flag under upgrading is 1. When elapsed time reaches the duration it grants
 * materials, energy and character experience, then clears the timer and flag. Elapsed time comes
 * from a stored start time, so progress continues while the game is closed.
 */
using System;
using UnityEngine;

[Serializable]
public class Expedition : MonoBehaviour
{
    public string starttimeName;
    /// <summary>
    /// Key holding the run's duration in seconds, seeded from NextLevelExp; nameCurrentExp holds
    /// elapsed seconds.
    /// </summary>
    public string nameNextLevelExp;
    public string namecharacterExpGained;
    public string nameCurrentExp;
    public string upgrading;
    public string[] materialsArray;

    public DateTime startTime;
    public DateTime progressTime;

    public long temp;

    public int minMaterials;

    public int maxMaterials;

    public GameObject progressBar;

    public TextMesh expText;

    public TextMesh expText2;

    public int energyCost;

    public float NextLevelExp;

    public int characterExpGained;

    public TextMesh energyCst;

    public TextMesh materialWin;

    public int unlockLevel;

    public TextMesh unlockText;

    public GameObject unlockImg;

    public virtual void Start()
    {
        InvokeRepeating("ButtonStart", 0.02f, 0.5f);
        InvokeRepeating("Upgrading", 0.02f, 0.5f);
    }

    public virtual void ButtonStart()
    {
        // Elapsed time above 1 second means a run was under way, so the flag is set again, letting
        // a run resume after a restart.
        if (PlayerPrefs.GetFloat(nameCurrentExp) > 1)
        {
            PlayerPrefs.SetInt(upgrading, 1);
        }

        // A stored duration of 0 means not yet seeded; the inspector duration and reward are
        // copied only then, so later inspector changes do not reach saved values.
        if (PlayerPrefs.GetFloat(nameNextLevelExp) == 0)
        {
            PlayerPrefs.SetFloat(nameNextLevelExp, NextLevelExp);
            PlayerPrefs.SetInt(namecharacterExpGained, characterExpGained);
        }

        // UnlockTextGone
        if (PlayerPrefs.GetInt("characterLevel") >= unlockLevel)
        {
            // Entries are revealed once the level written by Charatcer1 reaches unlockLevel;
            // nothing here hides them again.
            unlockText.renderer.enabled = false;
            energyCst.renderer.enabled = true;
            expText.renderer.enabled = true;
            expText2.renderer.enabled = true;
            materialWin.renderer.enabled = true;
            unlockImg.renderer.enabled = false;
            collider.enabled = true;
        }

        // ExpTextOutput

        if (PlayerPrefs.GetFloat(nameCurrentExp) > 60 && PlayerPrefs.GetFloat(nameCurrentExp) < 3600)
        {
            // Seconds are shown in the largest fitting unit: 120 shows as 2m, 5400 as 1.5h, 129600
            // as 1.5d; exactly 60, 3600 or 86400 fall through to plain seconds.
            this.expText.text = (PlayerPrefs.GetFloat(nameCurrentExp) / 60).ToString("F0") + "m / ";
        }
        else
        {
            if (PlayerPrefs.GetFloat(nameCurrentExp) > 3600 && PlayerPrefs.GetFloat(nameCurrentExp) < 86400)
            {
                this.expText.text = (PlayerPrefs.GetFloat(nameCurrentExp) / 60 / 60).ToString("F1") + "h / ";
            }
            else
            {
                if (PlayerPrefs.GetFloat(nameCurrentExp) > 86400)
                {
                    this.expText.text = (PlayerPrefs.GetFloat(nameCurrentExp) / 60 / 60 / 24).ToString("F1") + "d / ";
                }
                else
                {
                    this.expText.text = PlayerPrefs.GetFloat(nameCurrentExp).ToString("F0") + "s / ";
                }
            }
        }

        // ExpText2Output

        if (PlayerPrefs.GetFloat(nameNextLevelExp) > 60 && PlayerPrefs.GetFloat(nameNextLevelExp) < 3600)
        {
            this.expText2.text = (PlayerPrefs.GetFloat(nameNextLevelExp) / 60).ToString("F0") + "m  ";
        }
        else
        {
            if (PlayerPrefs.GetFloat(nameNextLevelExp) > 3600 && PlayerPrefs.GetFloat(nameNextLevelExp) < 86400)
            {
                this.expText2.text = (PlayerPrefs.GetFloat(nameNextLevelExp) / 60 / 60).ToString("F1") + "h  ";
            }
            else
            {
                if (PlayerPrefs.GetFloat(nameNextLevelExp) > 86400)
                {
                    this.expText2.text = (PlayerPrefs.GetFloat(nameNextLevelExp) / 60 / 60 / 24).ToString("F1") + "d  ";
                }
                else
                {
                    this.expText2.text = PlayerPrefs.GetFloat(nameNextLevelExp).ToString("F0") + "s  ";
                }
            }
        }

        // EnergyCostOutput

        if (PlayerPrefs.GetInt("energy") < energyCost)
        {
            this.energyCst.color = Color.red;
        }
        else
        {
            this.energyCst.color = Color.black;
        }

        this.energyCst.text = "EnergyCost : " + energyCost.ToString("F0");

        this.materialWin.text = "Materials :" + minMaterials.ToString("F0") + " - " + maxMaterials.ToString("F0");
    }

    public virtual void Upgrading()
    {
        // While running, the collider is off so the entry cannot be clicked again until completion
        // turns it back on.
        if (PlayerPrefs.GetInt(upgrading) == 1)
        {
            this.expText.color = Color.green;
            this.expText2.color = Color.green;
            collider.enabled = false;

            progressTime = DateTime.Now;
            
            // The start time must be stored as the decimal string of a DateTime.ToBinary value; an
            // empty or non-numeric string makes Convert.ToInt64 throw.
            temp = Convert.ToInt64(PlayerPrefs.GetString(starttimeName));
            
            startTime = DateTime.FromBinary(temp);

            PlayerPrefs.SetFloat(nameCurrentExp, (float)(progressTime - startTime).TotalSeconds);

            // Elapsed over duration gives 0 to 1, scaled by 10 to seek the clip: 300 of 600
            // seconds sets its time to 5.
            this.progressBar.animation["ProgressBarExpediton"].time =
                PlayerPrefs.GetFloat(nameCurrentExp) / PlayerPrefs.GetFloat(nameNextLevelExp) * 10f;
            this.progressBar.animation.Play();

            if (!(PlayerPrefs.GetFloat(nameCurrentExp) < PlayerPrefs.GetFloat(nameNextLevelExp)))
            {
                collider.enabled = true;

                // Integer Random.Range excludes the upper bound, so the gain runs from
                // minMaterials to maxMaterials minus one, added to the int key named by the
                // selected materialsArray entry.
                PlayerPrefs.SetInt(
                    materialsArray[PlayerPrefs.GetInt("SelectedMaterial")],
                    PlayerPrefs.GetInt(materialsArray[PlayerPrefs.GetInt("SelectedMaterial")])
                        + UnityEngine.Random.Range(minMaterials, maxMaterials)
                );
                // The next index is drawn from 0 to 8, so materialsArray needs at least 9 entries.
                PlayerPrefs.SetInt("SelectedMaterial", UnityEngine.Random.Range(0, 9));

                PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + energyCost);

                // The character's exp
                PlayerPrefs.SetFloat(
                    "charactercurrentExp",
                    PlayerPrefs.GetInt(namecharacterExpGained) + PlayerPrefs.GetFloat("charactercurrentExp")
                );

                // The experience added just above is applied by Charatcer1's level-up check;
                // zeroing elapsed time here also stops ButtonStart from setting the flag again.
                PlayerPrefs.SetFloat(nameCurrentExp, 0f);

                PlayerPrefs.SetInt(upgrading, 0);

                this.expText.color = Color.black;
                this.expText2.color = Color.black;
            }
        }
    }

    public virtual void Main()
    {
    }
}
