// Stand-in for Realistic Car Controller's RCC_SceneManager: the loaded scene's record of the
// player's vehicle and camera. Instance finds the scene's one, or creates one, on first use and
// again once the old one has been destroyed with its scene.
using UnityEngine;

public class RCC_SceneManager : MonoBehaviour
{
	static RCC_SceneManager instance;

	public RCC_CarControllerV3 activePlayerVehicle;
	public RCC_Camera activePlayerCamera;

	public static RCC_SceneManager Instance
	{
		get
		{
			// == null is also true once the engine has destroyed the old one.
			if (instance == null)
			{
				instance = FindObjectOfType<RCC_SceneManager>();
				if (instance == null)
					instance = new GameObject("_RCCSceneManager").AddComponent<RCC_SceneManager>();
			}
			return instance;
		}
	}
}
