using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The truck selection screen's references, read by StoreHandler: the truck on show
/// (0 to 4), its buttons and price display, the not-enough panels, and the per-truck panels.
/// </summary>
public class SelectionStoreHandler : MonoBehaviour {

	public int currentSelected;

	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject buyPlayer;
	public GameObject selectPlayer;

	public GameObject UpgradesTextImage;
	public Text UpgradesText;
	public Sprite CoinsImg;
	public Sprite Ticketimg;

	public GameObject notEnoughCoins;
	public GameObject notEnoughTickets;

	public GameObject[] TruckColors;
	public GameObject[] TruckTextures;
	public GameObject[] TruckTyres;
	public GameObject[] TruckRims;
}
