/*
 * Unity component with two public flags, one for coins and one for tickets, and no logic.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TruckBuyingEvent : MonoBehaviour {

	public bool isBoughtFromCoins;
	public bool isBoughtFromTickets;
}
