/*
 * Shows the saved count of each of nine resources on its own TextMesh, refreshed every frame from
 * PlayerPrefs.
 */
using UnityEngine;
using System;


[Serializable]
public class Materials : MonoBehaviour{
	
	public TextMesh wood;
	
	public TextMesh bronze;
	public TextMesh steel;
	public TextMesh iron;
	public TextMesh fur;
	public TextMesh meat;
	public TextMesh gold;
	public TextMesh silver;
	public TextMesh copper;
	public Materials (){}
	public virtual void Start (){}
	public virtual void Update (){
		// Each label is "X " plus the saved int, so a key never saved reads 0 and shows "X 0". F0
		// on an int adds no decimals, so 12 shows as "X 12".
		wood.text = ("X " + PlayerPrefs.GetInt("Wood").ToString("F0"));
		
		bronze.text = ("X " + PlayerPrefs.GetInt("Bronze").ToString("F0"));
		
		steel.text = ("X " + PlayerPrefs.GetInt("Steel").ToString("F0"));
		
		iron.text = ("X " + PlayerPrefs.GetInt("Iron").ToString("F0"));
		
		fur.text = ("X " + PlayerPrefs.GetInt("Fur").ToString("F0"));
		
		meat.text = ("X " + PlayerPrefs.GetInt("Meat").ToString("F0"));
		copper.text = ("X " + PlayerPrefs.GetInt("Copper").ToString("F0"));
		silver.text = ("X " + PlayerPrefs.GetInt("Silver").ToString("F0"));
		gold.text = ("X " + PlayerPrefs.GetInt("Gold").ToString("F0"));
	}
}
