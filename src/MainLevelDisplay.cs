/*
 * Shows and advances a level counter whose level, experience and threshold live in PlayerPrefs
 * under key names set in the inspector, polled every 0.5 seconds. Each tick seeds level 1 on first
 * run, formats the numbers with k or m suffixes and gains at most one level.
 */
using System;
using UnityEngine;

[Serializable]
public class MainLevelDisplay : MonoBehaviour
{
    public TextMesh leveltext;

    public TextMesh expText;

    public TextMesh expText2;

    public GameObject progressBar;

    public int nextLevelExp;

    public string maincurrentExp;

    public string mainLevel;

    public string mainnextLevelExp;

    public GameObject levelUp;

    public virtual void Start()
    {
        InvokeRepeating("AttackMain", 0.02f, 0.5f);
    }

    public virtual void AttackMain()
    {
        // A missing level key reads as 0, so the threshold is seeded from nextLevelExp only on
        // first run.
        if (PlayerPrefs.GetInt(mainLevel) < 1)
        {
            PlayerPrefs.SetInt(mainLevel, 1);
            PlayerPrefs.SetFloat(mainnextLevelExp, nextLevelExp);
        }

        // Only values strictly above 1000 get a suffix, so 1000 shows as 1000 and 2400 as 2k.
        if (PlayerPrefs.GetFloat(maincurrentExp) > 1000 && PlayerPrefs.GetFloat(maincurrentExp) < 1000000)
        {
            this.expText.text = (PlayerPrefs.GetFloat(maincurrentExp) / 1000f).ToString("F0") + "k / ";
        }
        else
        {
            if (PlayerPrefs.GetFloat(maincurrentExp) > 1000000)
            {
                this.expText.text = (PlayerPrefs.GetFloat(maincurrentExp) / 1000000f).ToString("F1") + "m / ";
            }

            else
            {
                this.expText.text = PlayerPrefs.GetFloat(maincurrentExp).ToString("F0") + " / ";
            }
        }

        if (PlayerPrefs.GetFloat(mainnextLevelExp) > 1000 && PlayerPrefs.GetFloat(mainnextLevelExp) < 1000000)
        {
            this.expText2.text = (PlayerPrefs.GetFloat(mainnextLevelExp) / 1000f).ToString("F0") + "k";
        }
        else
        {
            if (PlayerPrefs.GetFloat(mainnextLevelExp) > 1000000)
            {
                this.expText2.text = (PlayerPrefs.GetFloat(mainnextLevelExp) / 1000000f).ToString("F1") + "m";
            }

            else
            {
                this.expText2.text = PlayerPrefs.GetFloat(mainnextLevelExp).ToString("F0");
            }
        }

        this.leveltext.text = "Level : " + PlayerPrefs.GetInt(mainLevel).ToString("F0");
        if (!(PlayerPrefs.GetFloat(maincurrentExp) < PlayerPrefs.GetFloat(mainnextLevelExp)))
        {
            levelUp.animation.Play();
            levelUp.audio.Play();
            // Experience is reduced before the threshold grows, so the old threshold is
            // subtracted; the threshold then rises by 1.75 each level, 100 becoming 175 and then
            // 306.25.
            PlayerPrefs.SetFloat(maincurrentExp, PlayerPrefs.GetFloat(maincurrentExp) - PlayerPrefs.GetFloat(mainnextLevelExp));
            PlayerPrefs.SetFloat(mainnextLevelExp, PlayerPrefs.GetFloat(mainnextLevelExp) * 1.75f);
            PlayerPrefs.SetInt(mainLevel, PlayerPrefs.GetInt(mainLevel) + 1);
        }
    }

    public virtual void Main()
    {
    }
}
