/*
 * xUnit tests of the truck garage, each driving the whole game through a Game host. A helper seeds
 * coins, tickets and owned items straight into PlayerPrefs, then boots to the main menu and opens
 * the truck selection. From there the tests click section tabs, item buttons and buy buttons by
 * object name. They then check balances and ownership in PlayerPrefs, the visible state (price
 * text, lock overlays, tab buttons, arrows, panels) and what the display truck wears. Because the
 * engine and PlayerPrefs are static, each test holds its Game in a using block so that Game
 * restores the console and deletes its prefs file before the next test starts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
	/// <summary>
	/// The order gives each tab its section number: colour 0, texture 1, rims 2, tyres 3. Tab(),
	/// the section flags test and ASectionShows… all index by it.
	/// </summary>
	static readonly string[] tabs = { "GotoColorSelection", "GotoTextureSelection", "GotoRimsSelection", "GotoTyreSelection" };

	/// <summary>A player with that balance and those items owned, in the truck selection.</summary>
	static Game Player(int coins = 0, int tickets = 0, params string[] owned)
	{
		Game game = new Game();
		// The path is set before the values. PlayerPrefs reloads its store whenever the path
		// differs from the one it loaded from, so setting it later would drop these values. Menu's
		// Start later calls Save, which writes these values together with the nick.
		PlayerPrefs.path = game.prefs;
		PlayerPrefs.SetInt("TotalCoins", coins);
		PlayerPrefs.SetInt("TotalTickets", tickets);
		foreach (string item in owned)
			PlayerPrefs.SetInt(Key(item), 1);
		return game.Menu().Do("click showSelectionScene");
	}

	/// <summary>The PlayerPrefs key of a truck 1 item button, as the garage builds it.</summary>
	static string Key(string item)
	{
		// The tests are checked in order, so "Color" wins over the others, and any name matching
		// none of them counts as a tyre. For example, "Truck1Texture0" gives the key
		// "TextureUpgrade1Truck1Texture0 (UnityEngine.GameObject)" and "TruckRims2" gives
		// "UpgradeRim1TruckRims2 (UnityEngine.GameObject)".
		string prefix = item.Contains("Color") ? "PaintUpgrade1" : item.Contains("Texture") ? "TextureUpgrade1" : item.Contains("Rims") ? "UpgradeRim1" : "UpgradeTyre1";
		return prefix + item + " (UnityEngine.GameObject)";
	}

	/// <summary>The section tab that opens the section of a truck 1 item.</summary>
	static string Tab(string item)
	{
		return tabs[item.Contains("Color") ? 0 : item.Contains("Texture") ? 1 : item.Contains("Rims") ? 2 : 3];
	}

	static StoreHandler Store()
	{
		return Game.Get<StoreHandler>("Store Handler");
	}

	static SelectionStoreHandler Ssh()
	{
		return Game.Get<SelectionStoreHandler>("Selection Scene");
	}

	static bool Locked(string item)
	{
		// These tests treat an item as locked when the third child of its button is active.
		return Game.Obj(item).transform.GetChild(2).gameObject.activeSelf;
	}

	static bool[] TabsOn()
	{
		return tabs.Select(t => Game.Get<Button>(t).interactable).ToArray();
	}

	/// <summary>The tyre variations shown, and the rims each wheel of every variation shows.</summary>
	static string Wheels(GameObject[] variations)
	{
		// Each tyre variation has four wheels, and each wheel has its own array of rim objects, so
		// all the arrays of all the variations are flattened into one sequence.
		var wheels = variations.Select(v => v.GetComponent<OnEnableAssignRef>()).SelectMany(r => new[] { r.fLRims, r.frRims, r.rLRims, r.rRRims });
		// For each wheel, the indexes of its active rims are concatenated into one string. Equal
		// strings collapse through Distinct, so the result is "2" when every wheel of every
		// variation shows rim 2, and something like "2/0" when they disagree.
		string rims = string.Join("/", wheels.Select(w => string.Concat(Enumerable.Range(0, w.Length).Where(i => w[i].activeSelf))).Distinct());
		// Variation indexes are concatenated with no separator, so only variation 2 active gives
		// "tyre 2", while 0 and 2 both active would give "tyre 02".
		return "tyre " + string.Concat(Enumerable.Range(0, variations.Length).Where(i => variations[i].activeSelf)) + ", rim " + rims;
	}

	/// <summary>The display truck 1: its body's texture, tyre variation and rims.</summary>
	static string Truck1()
	{
		// With nothing changed this reads "Truck1 Color0, tyre 0, rim 0", which the revert tests
		// use as the default look.
		return Store().Truck1Body.mainTexture.name + ", " + Wheels(Store().truck1TireVariations);
	}

	[Fact]
	public void StartOwnsItemZeroOfPaintRimsAndTyresForEveryTruck()
	{
		// Nothing is seeded, so any item read as owned here was granted by the game itself.
		using (Game game = Player())
		{
			for (int t = 1; t <= 5; t++)
			{
				Assert.Equal(1, PlayerPrefs.GetInt("PaintUpgrade" + t + "Truck" + t + "Color0 (UnityEngine.GameObject)"));
				Assert.Equal(1, PlayerPrefs.GetInt("UpgradeRim" + t + "TruckRims0 (UnityEngine.GameObject)"));
				Assert.Equal(1, PlayerPrefs.GetInt("UpgradeTyre" + t + "TruckTyres0 (UnityEngine.GameObject)"));
			}
			// The explicit default of 0 makes a missing key read as not owned. Colour 1 and
			// texture 0 both stay unowned, so only paint, rims and tyres come with a free item 0.
			Assert.Equal(0, PlayerPrefs.GetInt(Key("Truck1Color1"), 0));
			Assert.Equal(0, PlayerPrefs.GetInt(Key("Truck1Texture0"), 0));
		}
	}

	[Theory]
	[InlineData("Truck1Color", "Truck1 Colors", "GotoTyreSelection", 0)]
	[InlineData("Truck1Texture", "Truck1 Textures", "GotoColorSelection", 1)]
	[InlineData("TruckRims", "Truck1 Rims", "GotoTextureSelection", 2)]
	[InlineData("TruckTyres", "Truck1 Tyres", "GotoRimsSelection", 3)]
	public void ASectionShowsTheTrucksPanelWithOwnedItemsUnlocked(string item, string panel, string before, int section)
	{
		// Only item 2 is seeded, so item 1 must show its lock. Item 0 is unlocked in every section
		// except textures (section 1), where none is free.
		using (Game game = Player(0, 0, item + "2"))
		{
			// Another tab is opened first, so the section is entered from a different one and the
			// previous panel must be hidden.
			game.Do("click " + before, "click " + tabs[section]);
			StoreHandler store = Store();
			SelectionStoreHandler ssh = Ssh();
			Assert.True(Game.Active(panel));
			Assert.Single(ssh.TruckColors.Concat(ssh.TruckTextures).Concat(ssh.TruckRims).Concat(ssh.TruckTyres), p => p.activeSelf);
			Assert.False(Locked(item + "2"));
			Assert.True(Locked(item + "1"));
			Assert.Equal(section != 1, !Locked(item + "0"));
			Assert.False(Game.Active("Left Arrow") || Game.Active("Right Arrow") || store.backbtn.activeSelf);
			Assert.False(Game.Active("Buy Player") || Game.Active("Select Player"));
			bool[] flags = { store.inColorSel, store.inTexsel, store.inRimsel, store.inTyresel };
			// Exactly the flag whose index matches the section is set. For section 2 the expected
			// flags are false, false, true, false.
			Assert.Equal(Enumerable.Range(0, 4).Select(i => i == section), flags);
		}
	}

	[Fact]
	public void PaintAndTexturePutTheirTextureOnTheBody()
	{
		using (Game game = Player())
		{
			// Colours 3 and 5 are not owned, yet clicking them still puts their texture on the
			// body as a preview.
			game.Do("click GotoColorSelection", "click Truck1Color3");
			Assert.Equal("Truck1 Color3", Store().Truck1Body.mainTexture.name);
			game.Do("click Truck1Color5");
			Assert.Equal("Truck1 Color5", Store().Truck1Body.mainTexture.name);
			// CarSelection goes back to the truck before the texture tab is opened.
			game.Do("click CarSelection", "click GotoTextureSelection", "click Truck1Texture1");
			Assert.Equal("Truck1 Texture1", Store().Truck1Body.mainTexture.name);
			game.Do("click Truck1Texture4");
			Assert.Equal("Truck1 Texture4", Store().Truck1Body.mainTexture.name);
		}
	}

	[Fact]
	public void ARimShowsOnEveryTyreVariation()
	{
		using (Game game = Player())
		{
			game.Do("click GotoRimsSelection", "click TruckRims2");
			Assert.Equal("Truck1 Color0, tyre 0, rim 2", Truck1());
			game.Do("click TruckRims3");
			Assert.Equal("Truck1 Color0, tyre 0, rim 3", Truck1());
		}
	}

	[Fact]
	public void ATyreShowsOnlyItsVariation()
	{
		using (Game game = Player())
		{
			game.Do("click GotoTyreSelection", "click TruckTyres2");
			Assert.Equal("Truck1 Color0, tyre 2, rim 0", Truck1());
			game.Do("click TruckTyres1");
			Assert.Equal("Truck1 Color0, tyre 1, rim 0", Truck1());
		}
	}

	[Theory]
	[InlineData("Truck1Color1", "BuyBtnColors", "300", "coins", "Truck1Color4", null)]
	[InlineData("Truck1Texture0", "BuybtnTextures", "1", "tickets", "Truck1Texture2", null)]
	[InlineData("TruckRims2", "BuyRims", "200", "coins", "TruckRims3", "rimNumber1")]
	[InlineData("TruckTyres1", "BuyTyres", "100", "coins", "TruckTyres2", "tireVariationNumber1")]
	public void ALockedItemShowsItsPriceAndAnOwnedOneIsPickedAndSaved(string locked, string buy, string price, string sprite, string owned, string saved)
	{
		using (Game game = Player(0, 0, owned))
		{
			// Only the item named by owned is seeded, so the first click lands on an item that
			// shows its price.
			game.Do("click " + Tab(locked), "click " + locked);
			Assert.Equal(price, Game.Text("Price"));
			Assert.Equal(sprite, Game.Get<Image>("Upgrades Price").sprite.name);
			Assert.True(Game.Active(buy));
			// While a locked item's price is shown, every section tab is disabled.
			Assert.Equal(new[] { false, false, false, false }, TabsOn());
			game.Do("click " + owned);
			Assert.False(Game.Active("Upgrades Price") || Game.Active(buy));
			Assert.Equal(new[] { true, true, true, true }, TabsOn());
			// Clicking the locked item again is a preview only. The saved rim or tyre number must
			// stay that of the owned item; owned.Last() - '0' turns "TruckRims3" into 3. Colours
			// and textures pass null and are not checked.
			game.Do("click " + locked);
			if (saved != null)
				Assert.Equal(owned.Last() - '0', PlayerPrefs.GetInt(saved, -1));
		}
	}

	[Fact]
	public void TexturePricesComeFromTicketSlotsTwoToSix()
	{
		using (Game game = Player())
		{
			game.Do("click GotoTextureSelection");
			// Texture i is priced from ticket slot i + 2: texture 0 reads slot 2 and texture 4
			// reads slot 6.
			int[] slots = StoreScriptHandler.storeScript.costOfProductTickets;
			for (int i = 0; i < 5; i++)
			{
				game.Do("click Truck1Texture" + i);
				Assert.Equal(slots[i + 2].ToString(), Game.Text("Price"));
			}
		}
	}

	[Theory]
	[InlineData("Truck1Color3", "BuyBtnColors", "Coins", 500, 200)]
	[InlineData("Truck1Texture4", "BuybtnTextures", "Tickets", 7, 2)]
	[InlineData("Truck1Texture1", "BuybtnTextures", "Tickets", 2, 0)]
	[InlineData("TruckRims2", "BuyRims", "Coins", 450, 250)]
	[InlineData("TruckTyres3", "BuyTyres", "Coins", 300, 0)]
	public void BuyingTakesThePriceAndOwnsTheItem(string item, string buy, string money, int balance, int left)
	{
		// The balance goes into coins or tickets as the item requires, and the other stays 0. For
		// example, paint 3 costs 300 coins, leaving 200 of 500, and texture 4 costs 5 tickets,
		// leaving 2 of 7.
		using (Game game = Player(money == "Coins" ? balance : 0, money == "Tickets" ? balance : 0))
		{
			game.Do("click " + Tab(item), "click " + item, "click " + buy);
			Assert.Equal(left, PlayerPrefs.GetInt("Total" + money));
			// Both the garage counter and the menu counter must show the new balance.
			Assert.Equal(left.ToString(), Game.Text("Garage " + money));
			Assert.Equal(left.ToString(), Game.Text("Menu " + money));
			Assert.Equal(1, PlayerPrefs.GetInt(Key(item)));
			Assert.False(Locked(item));
			Assert.False(Game.Active(buy) || Game.Active("Upgrades Price"));
			Assert.Equal(new[] { true, true, true, true }, TabsOn());
		}
	}

	[Fact]
	public void ABoughtRimOrTyreBecomesTheTrucksSavedOne()
	{
		using (Game game = Player(1000))
		{
			game.Do("click GotoRimsSelection", "click TruckRims3", "click BuyRims");
			game.Do("click GotoTyreSelection", "click TruckTyres2", "click BuyTyres");
			Assert.Equal(3, PlayerPrefs.GetInt("rimNumber1"));
			Assert.Equal(2, PlayerPrefs.GetInt("tireVariationNumber1"));
			// 1000 coins minus rim 3 (250) minus tyre 2 (200) leaves 550.
			Assert.Equal(550, PlayerPrefs.GetInt("TotalCoins"));
		}
	}

	[Theory]
	[InlineData("Truck1Color2", "BuyBtnColors", 299, 0, "Not Enough Coins")]
	[InlineData("Truck1Texture0", "BuybtnTextures", 0, 0, "Not Enough Tickets")]
	[InlineData("TruckRims3", "BuyRims", 249, 0, "Not Enough Coins")]
	[InlineData("TruckTyres2", "BuyTyres", 199, 0, "Not Enough Coins")]
	public void WithoutEnoughThePanelOpensAndNothingIsTaken(string item, string buy, int coins, int tickets, string panel)
	{
		// Each balance is one below the item's price (paint 2: 300, rims 3: 250, tyres 2: 200), or
		// 0 for a texture priced 1 ticket.
		using (Game game = Player(coins, tickets))
		{
			game.Do("click " + Tab(item), "click " + item, "click " + buy);
			Assert.True(Game.Active(panel));
			Assert.Equal(coins, PlayerPrefs.GetInt("TotalCoins"));
			Assert.Equal(tickets, PlayerPrefs.GetInt("TotalTickets"));
			// Ownership is read with a default of 0, so the key must still be missing or 0.
			Assert.Equal(0, PlayerPrefs.GetInt(Key(item), 0));
			Assert.True(Locked(item) && Game.Active(buy));
		}
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void ABalanceEqualToThePriceBuysAndOneShortDoesNot(int shortBy, bool buys)
	{
		// The store methods are called directly, without clicks. A shortBy of 1 puts the balance
		// one below each price: 300 coins for paint and tyres, 250 for rims, 4 tickets for
		// textures.
		using (Game game = new Game().Menu())
		{
			StoreScriptHandler store = StoreScriptHandler.storeScript;
			PlayerPrefs.SetInt("TotalCoins", 300 - shortBy);
			Assert.Equal(buys, store.buyCurrentProduct(5));
			Assert.Equal(buys, store.buyCurrentProduct_Tires(3, 1));
			PlayerPrefs.SetInt("TotalCoins", 250 - shortBy);
			Assert.Equal(buys, store.buyCurrentProduct_Rims(3, 4));
			PlayerPrefs.SetInt("TotalTickets", 4 - shortBy);
			Assert.Equal(buys, store.buyCurrentProductTickets(5));
		}
	}

	[Fact]
	public void NoTruckOutsideZeroToFourHasPrices()
	{
		using (Game game = new Game().Menu())
		{
			// 10000 coins rules out the balance as the reason for a refusal.
			PlayerPrefs.SetInt("TotalCoins", 10000);
			// By the test's name, the indexes 5 and -1 lie outside trucks 0 to 4, and these calls
			// must report no purchase.
			Assert.False(StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0, 5));
			Assert.False(StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0, -1));
		}
	}

	[Theory]
	[InlineData(0, false, false, true)]
	[InlineData(2, true, true, true)]
	[InlineData(4, false, true, false)]
	public void BackToTheTruckShowsArrowsAndBuyOrSelect(int truck, bool unlocked, bool left, bool right)
	{
		using (Game game = Player())
		{
			// This is seeded after the selection opened; only the later return to the truck has to
			// read it.
			PlayerPrefs.SetInt("UnlockedPlayer" + truck, unlocked ? 1 : 0);
			SelectionStoreHandler ssh = Ssh();
			// currentSelected counts from 0, so truck 0 shows no left arrow and truck 4 shows no
			// right arrow.
			ssh.currentSelected = truck;
			game.Do("click GotoRimsSelection", "click TruckRims1", "click CarSelection");
			Assert.Equal(new[] { left, right }, new[] { Game.Active("Left Arrow"), Game.Active("Right Arrow") });
			Assert.Equal(new[] { !unlocked, unlocked }, new[] { Game.Active("Buy Player"), Game.Active("Select Player") });
			Assert.DoesNotContain(ssh.TruckColors.Concat(ssh.TruckTextures).Concat(ssh.TruckRims).Concat(ssh.TruckTyres), p => p.activeSelf);
			Assert.False(Game.Active("BuyRims") || Game.Active("Upgrades Price"));
			Assert.True(Store().backbtn.activeSelf);
			Assert.Equal(new[] { true, true, true, true }, TabsOn());
		}
	}

	[Theory]
	[InlineData("Truck1Color3", false, "Truck1 Color0, tyre 0, rim 0")]
	[InlineData("Truck1Color5", true, "Truck1 Color5, tyre 0, rim 0")]
	[InlineData("Truck1Texture2", false, "Truck1 Color0, tyre 0, rim 0")]
	[InlineData("TruckRims2", false, "Truck1 Color0, tyre 0, rim 0")]
	[InlineData("TruckRims1", true, "Truck1 Color0, tyre 0, rim 1")]
	[InlineData("TruckTyres3", false, "Truck1 Color0, tyre 0, rim 0")]
	[InlineData("TruckTyres2", true, "Truck1 Color0, tyre 2, rim 0")]
	public void BackToTheTruckRevertsAnUnpaidPreviewAndKeepsAnOwnedOne(string item, bool owned, string shown)
	{
		// Only an owned item is seeded; otherwise the item is an unpaid preview.
		using (Game game = owned ? Player(0, 0, item) : Player())
		{
			// Going back to the truck either reverts the body and wheels to the defaults or keeps
			// the owned choice.
			game.Do("click " + Tab(item), "click " + item, "click CarSelection");
			Assert.Equal(shown, Truck1());
		}
	}

	[Fact]
	public void BackToTruck3RevertsAnUnpaidRimOnEveryWheel()
	{
		using (Game game = Player())
		{
			// Index 2 is the third truck, whose wheels are read from truck3TireVariations.
			Ssh().currentSelected = 2;
			game.Do("click GotoRimsSelection", "click TruckRims2");
			Assert.Equal("tyre 0, rim 2", Wheels(Store().truck3TireVariations));
			game.Do("click CarSelection");
			Assert.Equal("tyre 0, rim 0", Wheels(Store().truck3TireVariations));
		}
	}

	[Fact]
	public void OpeningASectionSwitchesEveryGlowOff()
	{
		using (Game game = Player())
		{
			// On entering the selection every glow is on, and opening any section turns all of
			// them off.
			Assert.All(Store().Glows, g => Assert.True(g.activeSelf));
			game.Do("click GotoTyreSelection");
			Assert.All(Store().Glows, g => Assert.False(g.activeSelf));
		}
	}
}
