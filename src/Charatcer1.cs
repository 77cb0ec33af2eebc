/*
 * Drives the player's overall level display and level-up rule, polling PlayerPrefs every 0.1
 * seconds instead of using its own fields. Each tick seeds defaults on first run, picks a rank
 * sprite from the level, writes the money, energy, experience and level texts, then performs at
 * most one level-up. Experience is read from the float key charactercurrentExp, which Expedition
 * adds to when a run finishes, while level and threshold are int keys. Surplus experience carries
 * over, so a large gain is spread over several ticks.
 */
using System;
using UnityEngine;

[Serializable]
public class Charatcer1 : MonoBehaviour {
    [NonSerialized]
    public static int currentExp;

    [NonSerialized]
    public static float showcurrentExp;

    public int characterlevel;

    public int nextLevelExp;

    [NonSerialized]
    public static int money;

    [NonSerialized]
    public static int energy;

    public int shwmoney;

    public GameObject progressBar;
    public TextMesh leveltext;
    public TextMesh expText;
    public TextMesh expText2;
    public TextMesh moneyText;
    public TextMesh energyText;
    public Sprite[] rankSplice;
    public GameObject levelUp;

    public SpriteRenderer rankImg;

    /// <summary>
    /// Polling starts after 0.02 seconds; rankImg is looked up by the scene object named Rank,
    /// replacing any inspector value, so that object must exist with a SpriteRenderer before
    /// MainRepeat first runs.
    /// </summary>
    public virtual void Start()
    {
        InvokeRepeating("MainRepeat", 0.02f, 0.1f);
        this.rankImg = GameObject.Find("Rank").GetComponent<SpriteRenderer>();
    }

    public virtual void MainRepeat()
    {
        // A missing key reads as 0, so this block only runs until the level is first saved,
        // seeding level 1, a threshold of 15, 100 money and BroughtEnergy plus 2 energy.
        if (PlayerPrefs.GetInt("characterLevel") < 1)
        {
            PlayerPrefs.SetInt("characterLevel", 1);
            PlayerPrefs.SetInt("characternextLevelExp", 15);
            PlayerPrefs.SetInt("money", 100);
            PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("BroughtEnergy") + 2);
        }

        // Rank sprites step every 5 levels, from index 1 for levels 5 to 9 up to index 7 for 35 to
        // 39, so rankSplice needs at least 8 entries; below 5 and from 40 on the sprite is left as
        // it is.
        if (PlayerPrefs.GetInt("characterLevel") >= 5 && PlayerPrefs.GetInt("characterLevel") < 10)
        {
            this.rankImg.sprite = this.rankSplice[1];
        }
        else
        {
            if (PlayerPrefs.GetInt("characterLevel") >= 10 && PlayerPrefs.GetInt("characterLevel") < 15)
            {
                this.rankImg.sprite = this.rankSplice[2];
            }
            else
            {
                if (PlayerPrefs.GetInt("characterLevel") >= 15 && PlayerPrefs.GetInt("characterLevel") < 20)
                {
                    this.rankImg.sprite = this.rankSplice[3];
                }
                else
                {
                    if (PlayerPrefs.GetInt("characterLevel") >= 20 && PlayerPrefs.GetInt("characterLevel") < 25)
                    {
                        this.rankImg.sprite = this.rankSplice[4];
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("characterLevel") >= 25 && PlayerPrefs.GetInt("characterLevel") < 30)
                        {
                            this.rankImg.sprite = this.rankSplice[5];
                        }
                        else
                        {
                            if (PlayerPrefs.GetInt("characterLevel") >= 30 && PlayerPrefs.GetInt("characterLevel") < 35)
                            {
                                this.rankImg.sprite = this.rankSplice[6];
                            }
                            else
                            {
                                if (PlayerPrefs.GetInt("characterLevel") >= 35 && PlayerPrefs.GetInt("characterLevel") < 40)
                                {
                                    this.rankImg.sprite = this.rankSplice[7];
                                }
                            }
                        }
                    }
                }
            }
        }

        this.moneyText.text = "Money : " + PlayerPrefs.GetInt("money").ToString("F0");
        this.energyText.text = "Energy : " + PlayerPrefs.GetInt("energy").ToString("F0");

        // Experience is shortened with a suffix: 1500 shows as 1.5k/ and 2500000 as 2.50m/, while
        // values under 1000 show whole.
        if (PlayerPrefs.GetFloat("charactercurrentExp") >= 1000 && PlayerPrefs.GetFloat("charactercurrentExp") <= 999999)
        {
            this.expText.text = (PlayerPrefs.GetFloat("charactercurrentExp") / 1000f).ToString("F1") + "k/ ";
        }
        else if (PlayerPrefs.GetFloat("charactercurrentExp") >= 1000000)
        {
            this.expText.text = (PlayerPrefs.GetFloat("charactercurrentExp") / 1000000f).ToString("F2") + "m/ ";
        }
        else
        {
            this.expText.text = PlayerPrefs.GetFloat("charactercurrentExp").ToString("F0") + "/ ";
        }

        if (PlayerPrefs.GetInt("characternextLevelExp") >= 1000 && PlayerPrefs.GetInt("characternextLevelExp") <= 999999)
        {
            this.expText2.text = (PlayerPrefs.GetInt("characternextLevelExp") / 1000f).ToString("F1") + "k ";
        }
        else if (PlayerPrefs.GetInt("characternextLevelExp") >= 1000000)
        {
            this.expText2.text = (PlayerPrefs.GetInt("characternextLevelExp") / 1000000f).ToString("F2") + "m ";
        }
        else
        {
            this.expText2.text = PlayerPrefs.GetInt("characternextLevelExp").ToString("F0");
        }

        this.leveltext.text = "Level :" + PlayerPrefs.GetInt("characterLevel").ToString("F0");

        // Check for level up
        if (PlayerPrefs.GetFloat("charactercurrentExp") >= PlayerPrefs.GetInt("characternextLevelExp"))
        {
            // The float experience is compared with the int threshold once per tick, so only one
            // level is gained per call and any excess stays stored for the next tick.
            this.levelUp.animation.Play();
            this.levelUp.audio.Play();

            // Subtract needed exp
            PlayerPrefs.SetFloat(
                "charactercurrentExp",
                PlayerPrefs.GetFloat("charactercurrentExp") - PlayerPrefs.GetInt("characternextLevelExp")
            );

            // Increase level
            PlayerPrefs.SetInt("characterLevel", PlayerPrefs.GetInt("characterLevel") + 1);

            // Scale next needed exp
            if (PlayerPrefs.GetInt("characterLevel") < 3)
            {
                // The level was already incremented, so the new level is the multiplier: starting
                // at level 1 with 15 needed, reaching level 2 sets 15 × 2 = 30.
                PlayerPrefs.SetInt(
                    "characternextLevelExp",
                    PlayerPrefs.GetInt("characternextLevelExp") * PlayerPrefs.GetInt("characterLevel")
                );
            }
            else if (PlayerPrefs.GetInt("characterLevel") >= 3)
            {
                // From level 3 on the threshold grows by half and is truncated to int: 30 becomes
                // 45 at level 3, then 67 at level 4.
                PlayerPrefs.SetInt(
                    "characternextLevelExp",
                    (int)(PlayerPrefs.GetInt("characternextLevelExp") * 1.5f)
                );
            }
        }
    }

    public virtual void Main()
    {
    }
}
