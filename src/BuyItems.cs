/*
 * Runs a shop screen whose coin balance and item ownership are stored in PlayerPrefs as integer
 * keys. Each buy method checks the "Coins" balance against a fixed price, subtracts it, hides the
 * bought item's GameObject, stores 1 under that item's key, and then calls UpdateItems, which
 * hides every item whose key holds 1. Start calls UpdateItems so items bought in earlier sessions
 * are hidden as soon as the screen loads, and Update redraws the coin count every frame. The key
 * names and slot numbers are the same ones CheckItems reads.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour {

	/// <summary>
	/// Slot i pairs with key "Glass" plus i; Glasses uses slots 1 to 5, so it needs at least six
	/// entries, and slot 0 is never touched here.
	/// </summary>
	public GameObject[] Glasses;
	
	/// <summary>
	/// Hats needs at least four entries, for keys Hat0 to Hat3.
	/// </summary>
	public GameObject[] Hats;
	
	/// <summary>
	/// Guns needs at least five entries, for keys Gun0 to Gun4.
	/// </summary>
	public GameObject[] Guns;
	
	/// <summary>
	/// Smokes needs at least eight entries, for keys Smoke0 to Smoke7.
	/// </summary>
	public GameObject[] Smokes;
	
	/// <summary>
	/// Jewels needs at least two entries, for keys Jewel0 and Jewel1.
	/// </summary>
	public GameObject[] Jewels;
	
	/// <summary>
	/// Texts needs at least six entries, for keys Text0 to Text5.
	/// </summary>
	public GameObject[] Texts;

	/// <summary>
	/// Shows the stored balance; Update rewrites it each frame, so purchases appear without any
	/// extra call.
	/// </summary>
	public TextMesh Coins;
	
	// Use this for initialization
	void Start () {
		// Flags persist between sessions, so items bought earlier are hidden before the first
		// frame.
		UpdateItems();
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetInt returns 0 for an unset key, so a player who has never earned coins sees 0.
		Coins.text = PlayerPrefs.GetInt("Coins").ToString();
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		//нажал a
		if (Input.GetKeyDown(KeyCode.A))
		{
			// Pressing A adds 100 to the stored balance, for example 3 becomes 103, and the next
			// frame shows the new figure.
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")+100);
		}
	}
	
	public void BackButton()
	{
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Only ever deactivates objects: an item whose key holds 1 is hidden, and one holding 0 or
	/// with no key is left as it is, so calling it again gives the same result and never shows an
	/// item again.
	/// </summary>
	public void UpdateItems()
	{
		//очки 1-5
		if(PlayerPrefs.GetInt("Glass1") == 1)
		{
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
	
	//OnGLASS
	
	public void Glass1Buy()
	{
		// Every buy method below follows this pattern, changing only the price, the slot and the
		// key: with 2 coins the check passes and the balance drops to 0, while with 1 coin nothing
		// happens and nothing is stored.
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			// The balance is written before the ownership flag, and both live in PlayerPrefs, the
			// only record this shop and CheckItems read.
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Glasses[1].SetActive(false);
			// SetActive only changes the object in the loaded scene; storing 1 here is what keeps
			// the item hidden in later sessions and in CheckItems.
			PlayerPrefs.SetInt("Glass1",1);
			// Re-applies all stored flags so every item's visibility matches PlayerPrefs after the
			// purchase.
			UpdateItems();
		}
	}
	
	public void Glass2Buy()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Glasses[2].SetActive(false);
			PlayerPrefs.SetInt("Glass2",1);
			UpdateItems();
		}
	}
	
	public void Glass3Buy()
	{
		// Costs 3; with exactly 3 coins the >= check passes and the balance ends at 0.
		if(PlayerPrefs.GetInt("Coins") >= 3)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-3);
			Glasses[3].SetActive(false);
			PlayerPrefs.SetInt("Glass3",1);
			UpdateItems();
		}
	}
	
	public void Glass4Buy()
	{
		// Costs 1, the cheapest of the glasses.
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Glasses[4].SetActive(false);
			PlayerPrefs.SetInt("Glass4",1);
			UpdateItems();
		}
	}
	
	public void Glass5Buy()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Glasses[5].SetActive(false);
			PlayerPrefs.SetInt("Glass5",1);
			UpdateItems();
		}
	}
	
	//OnDYM
	
	public void Smoke0()
	{
		// Smokes cost between 1 and 4 coins: Smoke2 and Smoke7 cost 1, Smoke1 and Smoke5 cost 2,
		// Smoke0 and Smoke6 cost 3, and Smoke3 and Smoke4 cost 4.
		if(PlayerPrefs.GetInt("Coins") >= 3)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-3);
			Smokes[0].SetActive(false);
			PlayerPrefs.SetInt("Smoke0",1);
			UpdateItems();
		}
	}
	
	public void Smoke1()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Smokes[1].SetActive(false);
			PlayerPrefs.SetInt("Smoke1",1);
			UpdateItems();
		}
	}
	
	public void Smoke2()
	{
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Smokes[2].SetActive(false);
			PlayerPrefs.SetInt("Smoke2",1);
			UpdateItems();
		}
	}
	
	public void Smoke3()
	{
		// Costs 4, so with 3 coins the purchase is refused and Smokes[3] stays visible.
		if(PlayerPrefs.GetInt("Coins") >= 4)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-4);
			Smokes[3].SetActive(false);
			PlayerPrefs.SetInt("Smoke3",1);
			UpdateItems();
		}
	}
	
	public void Smoke4()
	{
		if(PlayerPrefs.GetInt("Coins") >= 4)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-4);
			Smokes[4].SetActive(false);
			PlayerPrefs.SetInt("Smoke4",1);
			UpdateItems();
		}
	}
	
	public void Smoke5()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Smokes[5].SetActive(false);
			PlayerPrefs.SetInt("Smoke5",1);
			UpdateItems();
		}
	}
	
	public void Smoke6()
	{
		if(PlayerPrefs.GetInt("Coins") >= 3)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-3);
			Smokes[6].SetActive(false);
			PlayerPrefs.SetInt("Smoke6",1);
			UpdateItems();
		}
	}
	
	public void Smoke7()
	{
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Smokes[7].SetActive(false);
			PlayerPrefs.SetInt("Smoke7",1);
			UpdateItems();
		}
	}
	
	//ONHAT
	
	public void Hat0()
	{
		// All four hats cost 2 coins each.
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Hats[0].SetActive(false);
			PlayerPrefs.SetInt("Hat0",1);
			UpdateItems();
		}
	}
	
	public void Hat1()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Hats[1].SetActive(false);
			PlayerPrefs.SetInt("Hat1",1);
			UpdateItems();
		}
	}
	
	public void Hat2()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Hats[2].SetActive(false);
			PlayerPrefs.SetInt("Hat2",1);
			UpdateItems();
		}
	}
	
	public void Hat3()
	{
		if(PlayerPrefs.GetInt("Coins") >= 2)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-2);
			Hats[3].SetActive(false);
			PlayerPrefs.SetInt("Hat3",1);
			UpdateItems();
		}
	}
	//ONGUN
	public void Gun0()
	{
		// Gun0 and Gun4 cost 5, Gun1 costs 4, and Gun2 and Gun3 cost 3.
		if(PlayerPrefs.GetInt("Coins") >= 5)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-5);
			Guns[0].SetActive(false);
			PlayerPrefs.SetInt("Gun0",1);
			UpdateItems();
		}
	}
	
	public void Gun1()
	{
		if(PlayerPrefs.GetInt("Coins") >= 4)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-4);
			Guns[1].SetActive(false);
			PlayerPrefs.SetInt("Gun1",1);
			UpdateItems();
		}
	}
	
	public void Gun2()
	{
		if(PlayerPrefs.GetInt("Coins") >= 3)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-3);
			Guns[2].SetActive(false);
			PlayerPrefs.SetInt("Gun2",1);
			UpdateItems();
		}
	}
	
	public void Gun3()
	{
		if(PlayerPrefs.GetInt("Coins") >= 3)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-3);
			Guns[3].SetActive(false);
			PlayerPrefs.SetInt("Gun3",1);
			UpdateItems();
		}
	}
	
	public void Gun4()
	{
		if(PlayerPrefs.GetInt("Coins") >= 5)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-5);
			Guns[4].SetActive(false);
			PlayerPrefs.SetInt("Gun4",1);
			UpdateItems();
		}
	}
	
	//ONJEWELS
	public void Jewels0()
	{
		// Both jewels cost 5 coins each.
		if(PlayerPrefs.GetInt("Coins") >= 5)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-5);
			Jewels[0].SetActive(false);
			PlayerPrefs.SetInt("Jewel0",1);
			UpdateItems();
		}
	}
	
	public void Jewels1()
	{
		if(PlayerPrefs.GetInt("Coins") >= 5)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-5);
			Jewels[1].SetActive(false);
			PlayerPrefs.SetInt("Jewel1",1);
			UpdateItems();
		}
	}
	
	//ONTEXTS
	public void Texts0()
	{
		// All six texts cost 1 coin, so one coin buys exactly one text.
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Texts[0].SetActive(false);
			PlayerPrefs.SetInt("Text0",1);
			UpdateItems();
		}
	}
	
	public void Texts1()
	{
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Texts[1].SetActive(false);
			PlayerPrefs.SetInt("Text1",1);
			UpdateItems();
		}
	}
	
	public void Texts2()
	{
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Texts[2].SetActive(false);
			PlayerPrefs.SetInt("Text2",1);
			UpdateItems();
		}
	}
	
	public void Texts3()
	{
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Texts[3].SetActive(false);
			PlayerPrefs.SetInt("Text3",1);
			UpdateItems();
		}
	}
	
	public void Texts4()
	{
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Texts[4].SetActive(false);
			PlayerPrefs.SetInt("Text4",1);
			UpdateItems();
		}
	}
	
	public void Texts5()
	{
		// Text5 maps to Texts[5], the last slot UpdateItems checks, so Texts must hold at least
		// six entries for this call to succeed.
		if(PlayerPrefs.GetInt("Coins") >= 1)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-1);
			Texts[5].SetActive(false);
			PlayerPrefs.SetInt("Text5",1);
			UpdateItems();
		}
	}
}
