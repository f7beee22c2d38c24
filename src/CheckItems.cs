/*
 * Hides each item whose ownership flag in PlayerPrefs is 1, once when the scene starts, using the
 * same keys and slot numbers the shop writes. The flags are not read again later, so a flag
 * changed after Start only takes effect the next time the scene loads. Unset keys read as 0 and
 * leave their item as it is.
 */
using UnityEngine;

public class CheckItems : MonoBehaviour {

	/// <summary>
	/// Each array is indexed by the number in its key, so Glasses needs at least six entries, Hats
	/// four, Guns five, Smokes eight, Jewels two and Texts six, or Check throws an
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Glasses;
	
	public GameObject[] Hats;
	
	public GameObject[] Guns;
	
	public GameObject[] Smokes;
	
	public GameObject[] Jewels;
	
	public GameObject[] Texts;
	
	// Use this for initialization
	void Start () {
		Check();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	/// <summary>
	/// Only deactivates objects, so an item that is already hidden stays hidden and none is
	/// switched back on.
	/// </summary>
	void Check()
	{
		//очки 1-5
		if(PlayerPrefs.GetInt("Glass1") == 1)
		{
			// Glasses slot 0 has no key, so this method never hides that object.
			Glasses[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Glass2") == 1)
		{
			Glasses[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Glass3") == 1)
		{
			Glasses[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Glass4") == 1)
		{
			Glasses[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Glass5") == 1)
		{
			Glasses[5].SetActive(false);
		}
		
		//шляпы 0-3
		if(PlayerPrefs.GetInt("Hat0") == 1)
		{
			Hats[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Hat1") == 1)
		{
			Hats[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Hat2") == 1)
		{
			Hats[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Hat3") == 1)
		{
			Hats[3].SetActive(false);
		}
		
		//дымки 0-7
		if(PlayerPrefs.GetInt("Smoke0") == 1)
		{
			Smokes[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Smoke1") == 1)
		{
			Smokes[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Smoke2") == 1)
		{
			Smokes[2].SetActive(false);
		}
		 
		if(PlayerPrefs.GetInt("Smoke3") == 1)
		{
			Smokes[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Smoke4") == 1)
		{
			Smokes[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Smoke5") == 1)
		{
			Smokes[5].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Smoke6") == 1)
		{
			Smokes[6].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Smoke7") == 1)
		{
			Smokes[7].SetActive(false);
		}
		
		//ружья
		if(PlayerPrefs.GetInt("Gun0") == 1)
		{
			Guns[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Gun1") == 1)
		{
			Guns[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Gun2") == 1)
		{
			Guns[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Gun3") == 1)
		{
			Guns[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Gun4") == 1)
		{
			Guns[4].SetActive(false);
		}
		
		//Джевэл
		if(PlayerPrefs.GetInt("Jewel0") == 1)
		{
			Jewels[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Jewel1") == 1)
		{
			Jewels[1].SetActive(false);
		}
		
		//тексты
		if(PlayerPrefs.GetInt("Text0") == 1)
		{
			Texts[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Text1") == 1)
		{
			Texts[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Text2") == 1)
		{
			Texts[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Text3") == 1)
		{
			Texts[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Text4") == 1)
		{
			Texts[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("Text5") == 1)
		{
			Texts[5].SetActive(false);
		}
	}
}
