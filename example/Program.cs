// Plays the part of the Unity scene for CharacterMenu.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

CharacterMenu menu = new() { characters = new[] { new GameObject("Blue"), new GameObject("Red"), new GameObject("Green") },
	price = new[] { 0, 100, 250 }, priceTxt = new UnityEngine.UI.Text(), lockImg = new GameObject("Lock"), SelButton = new GameObject("Select"),
	selectedText = new GameObject("Selected"), cashDialog = new GameObject("NotEnoughCash") };
// Start is non-public and no engine runs here, so reflection calls it once, before Show reads the
// state it sets up.
typeof(CharacterMenu).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
Show();
Dictionary<string, Action> presses = new() { ["next"] = menu.Next, ["prev"] = menu.Prev,
	["buy"] = menu.BuyVehicle, ["select"] = menu.SelectVehicle, ["back"] = menu.Back };
string line;
// ReadLine gives null at end of input, which ends the loop; an unknown word lists the valid ones
// instead of pressing anything.
while((line = Console.ReadLine()) != null)
{
	if(presses.TryGetValue(line, out Action press))
	{
		press();
		Show();
	}
	else {
		Console.WriteLine(string.Join(" ", presses.Keys));
	}
}

// One line of what a player would see.
void Show()
{
	if(!menu.gameObject.activeSelf)
	{
		Console.WriteLine("menu closed");
		return;
	}
	// Stub objects start active, so this takes the first character that Start left visible.
	string seen = Array.Find(menu.characters, c => c.activeSelf).name;
	foreach(GameObject control in new[] { menu.lockImg, menu.SelButton, menu.selectedText, menu.cashDialog })
	{
		seen += control.activeSelf ? ", " + control.name : "";
	}
	// The price appears only beside the lock; an unset TotalCoins reads as GetInt's default, 0.
	Console.WriteLine(seen + (menu.lockImg.activeSelf ? "; " + menu.priceTxt.text : "") + "; TotalCoins " + PlayerPrefs.GetInt("TotalCoins"));
}
