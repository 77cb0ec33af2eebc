/*
 * Polls PlayerPrefs every quarter second to show one item's level, its upgrade time so far against
 * the time needed, and its money, energy and material costs, turning each cost red when the stored
 * amount falls short. The string fields hold the PlayerPrefs keys this instance reads and writes,
 * so each item needs its own keys, while "money" and "energy" are shared. While the key in
 * upgrading holds 1, progress is the number of seconds since a stored start time; once it reaches
 * the time needed, the level rises, the time needed and the costs grow, energy goes up by one and
 * the upgrade ends.
 */
using UnityEngine;

[System.Serializable]
public class Items1 : MonoBehaviour {
  public string nameItemLevel;
  public string nameNextLevelExp;
  public string nameCurrentExp;
  public string nameCost;
  public string namestarttime;
  public string upgrading;
  public string namematerialCost;
  public string nameTypeMaterial;
  public int materialCost;
  public int itemLevel;
  public float itemExp;
  public int itemNextLevelExp;
  public int upgradeCost;
  public TextMesh levelText;
  public float testDosh;
  public TextMesh expText;
  public TextMesh expText2;
  public TextMesh moneyCostText;
  public TextMesh energyCostText;
  public int energy;
  public TextMesh materialsCostText;
  public System.DateTime startTime;
  public System.DateTime progressTime;
  public long temp;
  public GameObject levelUp;
  public void Start () {
    // The first call comes after 0.02 seconds and then every 0.25 seconds, so both the display and
    // the upgrade check lag by up to a quarter second.
    InvokeRepeating("ButtonStart",0.02f,0.25f);
  }
  public void ButtonStart () {
    // GetInt returns 0 for a missing key, so the first run stores level 1 and takes the inspector
    // values as the starting time needed and the starting costs.
    if(PlayerPrefs.GetInt(nameItemLevel)< 1){
      PlayerPrefs.SetInt(nameItemLevel, 1);
      PlayerPrefs.SetInt(nameNextLevelExp, itemNextLevelExp);
      PlayerPrefs.SetInt(nameCost, upgradeCost);
      PlayerPrefs.SetInt(namematerialCost, materialCost);

          }
    // The value counts seconds, and the bounds are strict, so exactly 60, 3600 or 86400 falls to
    // the seconds branch. For example, 7200 shows "2h / ".
    if(PlayerPrefs.GetFloat(nameCurrentExp) > 60 && PlayerPrefs.GetFloat(nameCurrentExp) < 3600){
      expText.text = (PlayerPrefs.GetFloat(nameCurrentExp)/60).ToString ("F0") + "m / ";
    }
    else if(PlayerPrefs.GetFloat(nameCurrentExp) > 3600 && PlayerPrefs.GetFloat(nameCurrentExp) < 86400){
      expText.text = (PlayerPrefs.GetFloat(nameCurrentExp)/60/60).ToString ("F0") + "h / ";
    }
    else if(PlayerPrefs.GetFloat(nameCurrentExp) > 86400){
      expText.text = (PlayerPrefs.GetFloat(nameCurrentExp)/60/60/24).ToString ("F0") + "d / ";
    }
    else{
      expText.text = (PlayerPrefs.GetFloat(nameCurrentExp)).ToString ("F0") + "s / ";
    }
    if(PlayerPrefs.GetInt(nameNextLevelExp) > 60 && PlayerPrefs.GetInt(nameNextLevelExp) < 3600){
      // This is integer division, so the value is cut down before formatting (150 gives "2m"). The
      // hour and day branches divide by a float and show one decimal, so 5400 gives "1.5h".
      expText2.text = (PlayerPrefs.GetInt(nameNextLevelExp)/60).ToString ("F0") + "m  ";
    }
    else if(PlayerPrefs.GetInt(nameNextLevelExp) > 3600 && PlayerPrefs.GetInt(nameNextLevelExp) < 86400){
      expText2.text = (PlayerPrefs.GetInt(nameNextLevelExp)/60f/60).ToString ("F1") + "h  ";
    }
    else if(PlayerPrefs.GetInt(nameNextLevelExp) > 86400){
      expText2.text = (PlayerPrefs.GetInt(nameNextLevelExp)/60f/60/24).ToString ("F1") + "d  ";
    }
    else{
      expText2.text = (PlayerPrefs.GetInt(nameNextLevelExp)).ToString ("F0") + "s  ";
    }
        // 250000 shows as "250k".
        if(PlayerPrefs.GetInt(nameCost)>= 1000000)
      {
        moneyCostText.text = (PlayerPrefs.GetInt(nameCost)/1000000f).ToString ("F0") + "m";
      }
      else if(PlayerPrefs.GetInt(nameCost)>= 1000)
      {
        moneyCostText.text = (PlayerPrefs.GetInt(nameCost)/1000f).ToString ("F0") + "k";
      }
      else
      {
        moneyCostText.text = (PlayerPrefs.GetInt(nameCost)).ToString ("F0");
      }
      levelText.text = (PlayerPrefs.GetInt(nameItemLevel)).ToString ("F0");
      energyCostText.text = (energy).ToString ("F0");
      materialsCostText.text = (PlayerPrefs.GetInt(namematerialCost)).ToString ("F0");

      if(PlayerPrefs.GetInt("money") < PlayerPrefs.GetInt(nameCost))
      {
        moneyCostText.color = Color.red;
      }
      else
      {
        moneyCostText.color = Color.black;
      }
            if(PlayerPrefs.GetInt("energy") < energy)
      {
        energyCostText.color = Color.red;
      }
      else
      {
        energyCostText.color = Color.black;
      }
          // nameTypeMaterial names the key that holds the amount of material owned.
          if(PlayerPrefs.GetInt(namematerialCost) > PlayerPrefs.GetInt(nameTypeMaterial))
      {
        materialsCostText.color = Color.red;
      }
      else
      {
        materialsCostText.color = Color.black;
      }
    if(PlayerPrefs.GetInt(upgrading)==0)
      {
        expText.color = Color.black;
        expText2.color = Color.black;
      }
    if(PlayerPrefs.GetInt(upgrading)==1){
      // The collider stays off until the upgrade finishes.
      collider.enabled = false;
      expText.color = Color.green;
      expText2.color = Color.green;
      progressTime = System.DateTime.Now;
          // The stored string must be a DateTime.ToBinary value written as a number, or
          // Convert.ToInt64 throws.
          temp = System.Convert.ToInt64(PlayerPrefs.GetString(namestarttime));

          startTime = System.DateTime.FromBinary(temp);
          // Progress is worked out again from the wall clock, so it keeps counting while the game
          // is closed.
          PlayerPrefs.SetFloat(nameCurrentExp, (float)(progressTime - startTime).TotalSeconds);

      if(PlayerPrefs.GetFloat(nameCurrentExp) >= PlayerPrefs.GetInt(nameNextLevelExp)){
      PlayerPrefs.SetInt(nameItemLevel, PlayerPrefs.GetInt(nameItemLevel)+1);
      // The time needed grows by 1.5 and is cut to an int, so 3600 becomes 5400.
      PlayerPrefs.SetInt(nameNextLevelExp, (int)(PlayerPrefs.GetInt(nameNextLevelExp) * 1.5f));
      PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + 1);
      levelUp.animation.Play();
      levelUp.audio.Play();
      // The level has already gone up here, so reaching level 2 doubles each cost. From level 3
      // on, each cost grows by 1.5 and is cut to an int, so 200 becomes 300.
      if(PlayerPrefs.GetInt(nameItemLevel) < 3)
      {
        PlayerPrefs.SetInt(nameCost, PlayerPrefs.GetInt(nameCost) * PlayerPrefs.GetInt(nameItemLevel));
      }
      else if(PlayerPrefs.GetInt(nameItemLevel) >= 3)
      {
        PlayerPrefs.SetInt(nameCost, (int)(PlayerPrefs.GetInt(nameCost) * 1.5f));
      }
      if(PlayerPrefs.GetInt(nameItemLevel) < 3)
      {
        PlayerPrefs.SetInt(namematerialCost, PlayerPrefs.GetInt(namematerialCost) * PlayerPrefs.GetInt(nameItemLevel));
      }
      else if(PlayerPrefs.GetInt(nameItemLevel) >= 3)
      {
        PlayerPrefs.SetInt(namematerialCost, (int)(PlayerPrefs.GetInt(namematerialCost) * 1.5f));
      }
      // Only one level is gained per upgrade, however much time has passed.
      PlayerPrefs.SetFloat(nameCurrentExp, 0f);
       PlayerPrefs.SetInt(upgrading, 0);
       collider.enabled = true;
      }
    }
    
  }

}
