// Stand-in for Realistic Car Controller's static RCC API: registering the player's vehicle and
// giving or taking its control.
using UnityEngine;

public static class RCC
{
	public static void RegisterPlayerVehicle(RCC_CarControllerV3 vehicle)
	{
		RCC_SceneManager.Instance.activePlayerVehicle = vehicle;
		Debug.Log("RCC: player vehicle is " + (vehicle ? vehicle.gameObject.name : "none"));
	}

	public static void SetControl(RCC_CarControllerV3 vehicle, bool isControllable)
	{
		vehicle.canControl = isControllable;
		Debug.Log("RCC: control of " + vehicle.gameObject.name + " " + (isControllable ? "on" : "off"));
	}
}
