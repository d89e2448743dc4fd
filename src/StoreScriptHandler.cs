using UnityEngine;

/// <summary>
/// The garage's bank and price list, kept across scenes. Coins and tickets are saved in
/// PlayerPrefs; the prices and level rewards are set by the scene. The buy methods only say
/// whether the balance covers a price: their callers take the coins or tickets themselves.
/// </summary>
public class StoreScriptHandler : MonoBehaviour {

	public static StoreScriptHandler storeScript;

	[Header ("Prices in coins (slot 5 prices every paint)")]
	public int[] costOfProduct;
	[Header ("Prices in tickets (slots 2 to 6 price textures 0 to 4)")]
	public int[] costOfProductTickets;

	[Header ("Rim prices per truck, in coins")]
	public int[] costOfUpgradesTruck1_Rims;
	public int[] costOfUpgradesTruck2_Rims;
	public int[] costOfUpgradesTruck3_Rims;
	public int[] costOfUpgradesTruck4_Rims;
	public int[] costOfUpgradesTruck5_Rims;

	[Header ("Tyre prices per truck, in coins")]
	public int[] costOfUpgradesTruck1_Tires;
	public int[] costOfUpgradesTruck2_Tires;
	public int[] costOfUpgradesTruck3_Tires;
	public int[] costOfUpgradesTruck4_Tires;
	public int[] costOfUpgradesTruck5_Tires;

	[Header ("Coins for a race: 0 a loss, 1 a win")]
	public int[] rewardOfLevel;

	void Awake () {
		storeScript = this;
		DontDestroyOnLoad (gameObject);
	}

	public int getTotalEarnedCoins () {
		return PlayerPrefs.GetInt ("TotalCoins", 0);
	}

	public void setTotalEarnedCoins (int coins) {
		PlayerPrefs.SetInt ("TotalCoins", coins);
	}

	public int getTotalEarnedTickets () {
		return PlayerPrefs.GetInt ("TotalTickets", 0);
	}

	public void setTotalEarnedTickets (int tickets) {
		PlayerPrefs.SetInt ("TotalTickets", tickets);
	}

	public int getRewardOfLevel (int level) {
		return rewardOfLevel [level];
	}

	/// <summary>Whether the coins cover costOfProduct[product].</summary>
	public bool buyCurrentProduct (int product) {
		return getTotalEarnedCoins () >= costOfProduct [product];
	}

	/// <summary>Whether the tickets cover costOfProductTickets[product].</summary>
	public bool buyCurrentProductTickets (int product) {
		return getTotalEarnedTickets () >= costOfProductTickets [product];
	}

	/// <summary>Whether the coins cover rim price rim of truck (0 to 4).</summary>
	public bool buyCurrentProduct_Rims (int rim, int truck) {
		int[] prices = rimPrices (truck);
		if (prices == null)
			return false;
		return getTotalEarnedCoins () >= prices [rim];
	}

	/// <summary>Whether the coins cover tyre price tire of truck (0 to 4).</summary>
	public bool buyCurrentProduct_Tires (int tire, int truck) {
		int[] prices = tirePrices (truck);
		if (prices == null)
			return false;
		return getTotalEarnedCoins () >= prices [tire];
	}

	int[] rimPrices (int truck) {
		switch (truck) {
		case 0: return costOfUpgradesTruck1_Rims;
		case 1: return costOfUpgradesTruck2_Rims;
		case 2: return costOfUpgradesTruck3_Rims;
		case 3: return costOfUpgradesTruck4_Rims;
		case 4: return costOfUpgradesTruck5_Rims;
		}
		return null;
	}

	int[] tirePrices (int truck) {
		switch (truck) {
		case 0: return costOfUpgradesTruck1_Tires;
		case 1: return costOfUpgradesTruck2_Tires;
		case 2: return costOfUpgradesTruck3_Tires;
		case 3: return costOfUpgradesTruck4_Tires;
		case 4: return costOfUpgradesTruck5_Tires;
		}
		return null;
	}
}
