/*
 * Shows one character from a list at a time, lets the player step through it, and buys or selects
 * characters using PlayerPrefs as the store. listIndex decides which entry of characters is active
 * and which price applies. Coins sit under "TotalCoins", the chosen index under
 * "SelectedCharacter", and ownership of each character under its GameObject name, with value 1
 * meaning owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterMenu : MonoBehaviour {

	public GameObject[] characters;
	/// <summary>
	/// Read as price[listIndex], so it needs an entry for every character.
	/// </summary>
	public int[] price;
	public Text priceTxt;
	public GameObject lockImg;
	public GameObject SelButton;
	public GameObject cashDialog;
	public GameObject selectedText;
	public int listIndex;
	private void Start() {
		lockImg.SetActive(false);
		cashDialog.SetActive(false);
		// A missing key reads as 0, so the first character shows until one is selected.
		listIndex = PlayerPrefs.GetInt("SelectedCharacter");
		for(int i=0; i<characters.Length; i++)
		{
			if(listIndex == i)
			{
				characters[i].SetActive(true);
			}
			else
			{
				characters[i].SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("SelectedCharacter") == listIndex)
		{
			SelButton.SetActive(false);
			selectedText.SetActive (true);
		}
		else {
			selectedText.SetActive (false);
		}
	}
	public void Next()
	{
		
		// Stops at the last index, so pressing Next there only redraws the same character.
		if( listIndex < characters.Length -1)
		{
			listIndex++;
		}
		// Index 0 never shows the lock; other characters count as owned only when their name key
		// holds 1.
		if(listIndex > 0)
		{
			if(PlayerPrefs.GetInt(characters[listIndex].name, 0)==1)
			{
				lockImg.SetActive(false);
				SelButton.SetActive(true);
			}
			else {
				lockImg.SetActive(true);
				SelButton.SetActive(false);
				priceTxt.text = "Price: " + price[listIndex]; 
			} 
		}
		else
		{
			lockImg.SetActive (false);
		}
		for(int i=0; i<characters.Length; i++)
		{
			if(listIndex == i)
			{
				characters[i].SetActive(true);
			}
			else
			{
				characters[i].SetActive(false);
			}
		}
		priceTxt.text = "Price: " + price[listIndex]; 
		// The already-selected character hides the Select button and shows the selected text
		// instead.
		if(PlayerPrefs.GetInt("SelectedCharacter") == listIndex)
		{
			SelButton.SetActive(false);
			selectedText.SetActive (true);
		}
		else {
			selectedText.SetActive (false);
		}
	}
	public void Prev()
	{
		if( listIndex > 0)
		{
			listIndex--;
		}
		if(listIndex > 0)
		{
			if(PlayerPrefs.GetInt(characters[listIndex].name, 0)==1)
			{
				lockImg.SetActive(false);
				SelButton.SetActive(true);
			}
			else {
				lockImg.SetActive(true);
				SelButton.SetActive(false);
				priceTxt.text = "Price: " + price[listIndex]; 
			} 
		}
		else
		{
			lockImg.SetActive (false);
			SelButton.SetActive (true);
		}
		for(int i=0; i<characters.Length; i++)
		{
			if(listIndex == i)
			{
				characters[i].SetActive(true);
			}
			else
			{
				characters[i].SetActive(false);
			}
		}
		priceTxt.text = "Price: " + price[listIndex]; 
		if(PlayerPrefs.GetInt("SelectedCharacter") == listIndex)
		{
			SelButton.SetActive(false);
			selectedText.SetActive (true);
		}
		else {
			selectedText.SetActive (false);
		}
	}

	public void BuyVehicle()
	{
		// Example: 500 coins and price 300 leave 200 and unlock; with 200 coins only the cash
		// dialog opens.
		if(PlayerPrefs.GetInt("TotalCoins")>=price[listIndex])
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-price[listIndex]);
			lockImg.SetActive (false);
			SelButton.SetActive (true);
			PlayerPrefs.SetInt(characters[listIndex].name,1);
		}
		else
		{
			cashDialog.SetActive (true);
		}
	}
	public void SelectVehicle()
	{
		
			// Start reads this index on the next load.
			PlayerPrefs.SetInt("SelectedCharacter",listIndex);
			SelButton.SetActive (false);
			selectedText.SetActive (true);
	
	}
	public void Back()
	{
		this.gameObject.SetActive (false);
	}
}
