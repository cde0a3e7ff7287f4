/*
 * Checks CharacterMenu's browsing, buying, selecting and closing against the in-memory PlayerPrefs
 * stub. Each test writes saved keys with Save and builds a three-character menu priced 0, 100 and
 * 250 through Open, which invokes the private Start by reflection. It then presses the public
 * buttons and asserts which objects are active and what PlayerPrefs holds.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// PlayerPrefs is shared, so each test saves the keys it reads.
public class CharacterMenuTests {

	/// <summary>
	/// As the assertions below read them, Red or Green at 1 means owned, and selected is an index
	/// into characters.
	/// </summary>
	static void Save(int selected, int red, int green, int coins)
	{
		PlayerPrefs.SetInt("SelectedCharacter", selected);
		PlayerPrefs.SetInt("Red", red);
		PlayerPrefs.SetInt("Green", green);
		PlayerPrefs.SetInt("TotalCoins", coins);
	}

	static CharacterMenu Open()
	{
		CharacterMenu menu = new() { characters = new[] { new GameObject("Blue"), new GameObject("Red"), new GameObject("Green") },
			price = new[] { 0, 100, 250 }, priceTxt = new UnityEngine.UI.Text(), lockImg = new GameObject("Lock"), SelButton = new GameObject("Select"),
			cashDialog = new GameObject("Cash"), selectedText = new GameObject("Selected") };
		typeof(CharacterMenu).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
		return menu;
	}

	static bool[] Shown(CharacterMenu menu)
	{
		return System.Array.ConvertAll(menu.characters, c => c.activeSelf);
	}

	[Fact]
	public void StartShowsTheSavedSelection()
	{
		Save(1, 1, 0, 0);
		CharacterMenu menu = Open();
		Assert.Equal(new[] { false, true, false }, Shown(menu));
		Assert.True(menu.selectedText.activeSelf);
		Assert.False(menu.SelButton.activeSelf || menu.lockImg.activeSelf || menu.cashDialog.activeSelf);
	}

	[Fact]
	public void NextShowsLockOrSelectAndStopsAtTheLast()
	{
		// With Red locked and Green owned, the first Next shows the lock and price for Red, and
		// the second shows Select for Green. A third Next stays on Green, the last character.
		Save(0, 0, 1, 0);
		CharacterMenu menu = Open();
		menu.Next();
		Assert.True(menu.lockImg.activeSelf);
		Assert.Equal("Price: 100", menu.priceTxt.text);
		Assert.False(menu.SelButton.activeSelf);
		menu.Next();
		Assert.True(menu.SelButton.activeSelf);
		menu.Next();
		Assert.Equal(new[] { false, false, true }, Shown(menu));
	}

	[Fact]
	public void PrevGoesBackToTheFirstAndStopsThere()
	{
		Save(0, 0, 0, 0);
		CharacterMenu menu = Open();
		menu.Next();
		menu.Prev();
		Assert.False(menu.lockImg.activeSelf);
		menu.Prev();
		Assert.Equal(new[] { true, false, false }, Shown(menu));
	}

	[Fact]
	public void BuyVehiclePaysWithCoinsOrShowsTheCashDialog()
	{
		// 150 coins buy Red at 100, leaving 50. Green at 250 then fails and the coins stay at 50,
		// until exactly 250 pays for it and leaves 0, so coins equal to the price suffice.
		Save(0, 0, 0, 150);
		CharacterMenu menu = Open();
		menu.Next();
		menu.BuyVehicle();
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(menu.lockImg.activeSelf);
		Assert.True(menu.SelButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Red"));
		menu.Next();
		menu.BuyVehicle();
		Assert.True(menu.cashDialog.activeSelf);
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(menu.lockImg.activeSelf);
		PlayerPrefs.SetInt("TotalCoins", 250);
		menu.BuyVehicle();
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Green"));
	}

	[Fact]
	public void SelectVehicleSavesTheSelection()
	{
		Save(0, 1, 0, 0);
		CharacterMenu menu = Open();
		menu.Next();
		menu.SelectVehicle();
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCharacter"));
		Assert.True(menu.selectedText.activeSelf);
		Assert.False(menu.SelButton.activeSelf);
		// A fresh Open reads the saved index back, showing that SelectVehicle stored it and did
		// not only toggle objects.
		Assert.Equal(new[] { false, true, false }, Shown(Open()));
	}

	[Fact]
	public void BackClosesTheMenu()
	{
		Save(0, 0, 0, 0);
		CharacterMenu menu = Open();
		menu.Back();
		Assert.False(menu.gameObject.activeSelf);
	}
}
