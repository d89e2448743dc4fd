// Stand-in for Realistic Car Controller's RCC_Camera: keeps the car it follows. When enabled it
// becomes the scene's active player camera (RCC_SceneManager.activePlayerCamera).
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public GameObject playerCar;

	void OnEnable()
	{
		RCC_SceneManager.Instance.activePlayerCamera = this;
	}

	public void SetTarget(GameObject player)
	{
		playerCar = player;
		print("RCC_Camera follows " + (player ? player.name : "nothing"));
	}
}
