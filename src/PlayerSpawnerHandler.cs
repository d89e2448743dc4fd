/*
 * Spawns the local player's selected truck over Photon: the master client at player1SpawnLocation,
 * the other client at player2SpawnLocation. The truck gets RCC control and the camera, and its
 * four wheels are registered with the uTire manager. Update watches the room; once it holds two
 * players, allPlayerSpawned is set true two seconds later, and RaceStatusHandler waits on that
 * flag before starting a race. Without a network, offlineSpawn creates a plain local copy instead.
 * The static sPh points at the first enabled instance.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine;

public class PlayerSpawnerHandler : MonoBehaviour
{
	public RCC_CarControllerV3 spawnedPlayer1;
	public RCC_CarControllerV3 spawnedPlayer2;
	public GameObject[] players;
	public int selectedCar;
	public Transform player1SpawnLocation;
	public Transform player2SpawnLocation;
	public GameObject photonRCC_Canvas;

	/// <summary>
	/// allPlayerSpawned is false after each spawn and true two seconds after the room first holds
	/// two players. RaceStatusHandler also sets it true when it spawns a bot.
	/// </summary>
	[PunRPC]
	public bool allPlayerSpawned;
	/// <summary>
	/// once makes sure Update starts the delayed flag only one time per instance.
	/// </summary>
	[PunRPC]
	public bool once;

	public static PlayerSpawnerHandler sPh;

	List<WheelCollider> wheelCollidersPlayer1;
	List<WheelCollider> wheelCollidersPlayer2;
	List<MeshRenderer> meshRenderersPlayer1;	
	List<MeshRenderer> meshRenderersPlayer2;

	/// <summary>
	/// This value is passed, together with maxSteeringAngle, to uTireManager.RegisterVehicle for
	/// both players.
	/// </summary>
	float flatTireRadiusMultiplier = 1.25f;//Better not change this

	public GameObject temp;
	// Use this for initialization
	void OnEnable()
	{
		if (sPh == null)
		{
			sPh = this;
		}
		// selectedCar indexes players, so a stored value outside the array's range fails when
		// spawning.
		selectedCar = PlayerPrefs.GetInt("currentSelectedPlayer", 0);

		// With auto clean-up off, trucks instantiated by a player stay in the room after that
		// player leaves.
		PhotonNetwork.autoCleanUpPlayerObjects = false;

		// A soundVol of 0, which is also the default when the key is missing, mutes audio during
		// spawning. RaceStatusHandler sets the volume back to 1 under the same condition once the
		// race is set up.
		if(AudioListener.volume == 1 && PlayerPrefs.GetInt("soundVol", 0) == 0)
        {
			AudioListener.volume = 0;
        }
	}

	float maxSteeringAngle = 40;

	public void spawnedPlayers()
	{
		// Nothing happens until PhotonEventHandler has seen OnJoinedRoom.
		if (PhotonEventHandler.pEH.returnSpawnPlayers())
		{
			if (PhotonNetwork.isMasterClient)
			{
				Vector3 spawnPos = Vector3.zero;
				Quaternion spawnRot = Quaternion.identity;

				// If a player vehicle is already active, it gives up its pose and is destroyed, so
				// calling this again swaps the truck in place. If there is none, or it sits at the
				// origin, the fixed spawn location is used.
				if (RCC_SceneManager.Instance.activePlayerVehicle)
				{
					spawnPos = RCC_SceneManager.Instance.activePlayerVehicle.transform.position;
					spawnRot = RCC_SceneManager.Instance.activePlayerVehicle.transform.rotation;
				}

				if (spawnPos == Vector3.zero)
				{
					spawnPos = player1SpawnLocation.position;
					spawnRot = player1SpawnLocation.rotation;
				}
				spawnRot.x = 0;
				spawnRot.z = 0;

				if (RCC_SceneManager.Instance.activePlayerVehicle)
				{
					PhotonNetwork.Destroy(RCC_SceneManager.Instance.activePlayerVehicle.gameObject);
				}

				// The truck is loaded from Resources at Trucks/<selected prefab name> and placed
				// one unit above the chosen position.
				RCC_CarControllerV3 foo = PhotonNetwork.Instantiate("Trucks/" + players[selectedCar].gameObject.name, spawnPos + Vector3.up, spawnRot, 0).GetComponent<RCC_CarControllerV3>();
				
				RCC.RegisterPlayerVehicle(foo);
				RCC.SetControl(foo, true);

				if (RCC_SceneManager.Instance.activePlayerCamera)
				{
					RCC_SceneManager.Instance.activePlayerCamera.SetTarget(foo.gameObject);
				}

				spawnedPlayer1 = foo;

				//add all wheel collider and wheel model to the lists
				wheelCollidersPlayer1 = new List<WheelCollider>();
				meshRenderersPlayer1 = new List<MeshRenderer>();

				// The four colliders and their wheel-model renderers are added in the same order
				// (rear left, rear right, front left, front right). This way index i in both lists
				// refers to the same wheel.
				wheelCollidersPlayer1.Add(foo.RearLeftWheelCollider.wheelCollider);
				wheelCollidersPlayer1.Add(foo.RearRightWheelCollider.wheelCollider);
				wheelCollidersPlayer1.Add(foo.FrontLeftWheelCollider.wheelCollider);
				wheelCollidersPlayer1.Add(foo.FrontRightWheelCollider.wheelCollider);

				meshRenderersPlayer1.Add(foo.RearLeftWheelCollider.wheelModel.GetComponent<MeshRenderer>());
				meshRenderersPlayer1.Add(foo.RearRightWheelCollider.wheelModel.GetComponent<MeshRenderer>());
				meshRenderersPlayer1.Add(foo.FrontLeftWheelCollider.wheelModel.GetComponent<MeshRenderer>());
				meshRenderersPlayer1.Add(foo.FrontRightWheelCollider.wheelModel.GetComponent<MeshRenderer>());

				TSD.uTireRuntime.uTireManager.RegisterVehicle(foo.GetComponent<Rigidbody>(), wheelCollidersPlayer1, meshRenderersPlayer1, flatTireRadiusMultiplier, maxSteeringAngle);

				// Resetting the flag makes RaceStatusHandler wait again until Update's delayed
				// flag or a bot spawn sets it.
				allPlayerSpawned = false;
			}
			else
			{
				Vector3 spawnPos = Vector3.zero;
				Quaternion spawnRot = Quaternion.identity;

				if (RCC_SceneManager.Instance.activePlayerVehicle)
				{
					spawnPos = RCC_SceneManager.Instance.activePlayerVehicle.transform.position;
					spawnRot = RCC_SceneManager.Instance.activePlayerVehicle.transform.rotation;
				}

				if (spawnPos == Vector3.zero)
				{
					spawnPos = player2SpawnLocation.position;
					spawnRot = player2SpawnLocation.rotation;
				}
				spawnRot.x = 0;
				spawnRot.z = 0;

				if (RCC_SceneManager.Instance.activePlayerVehicle)
				{
					PhotonNetwork.Destroy(RCC_SceneManager.Instance.activePlayerVehicle.gameObject);
				}

				RCC_CarControllerV3 foo = PhotonNetwork.Instantiate("Trucks/" + players[selectedCar].gameObject.name, spawnPos + Vector3.up, spawnRot, 0).GetComponent<RCC_CarControllerV3>();
				
				RCC.RegisterPlayerVehicle(foo);
				RCC.SetControl(foo, true);

				if (RCC_SceneManager.Instance.activePlayerCamera)
				{
					RCC_SceneManager.Instance.activePlayerCamera.SetTarget(foo.gameObject);
				}

                spawnedPlayer2 = foo;

				allPlayerSpawned = false;

				// This sets a fixed local pose on the first child of the first child of the
				// camera's parent. It relies on that child layout inside the camera rig.
				Transform currentActiveCam = RCC_SceneManager.Instance.activePlayerCamera.transform.parent;

				currentActiveCam.GetChild(0).GetChild(0).localPosition = new Vector3(-7.770005f, 1.400024f, 4.649993f);
				currentActiveCam.GetChild(0).GetChild(0).localEulerAngles = new Vector3(8.030001f, 41.188f, -11.169f);

				//add all wheel collider and wheel model to the lists
				wheelCollidersPlayer2 = new List<WheelCollider>();
				meshRenderersPlayer2 = new List<MeshRenderer>();

				wheelCollidersPlayer2.Add(foo.RearLeftWheelCollider.wheelCollider);
				wheelCollidersPlayer2.Add(foo.RearRightWheelCollider.wheelCollider);
				wheelCollidersPlayer2.Add(foo.FrontLeftWheelCollider.wheelCollider);
				wheelCollidersPlayer2.Add(foo.FrontRightWheelCollider.wheelCollider);

				meshRenderersPlayer2.Add(foo.RearLeftWheelCollider.wheelModel.GetComponent<MeshRenderer>());
				meshRenderersPlayer2.Add(foo.RearRightWheelCollider.wheelModel.GetComponent<MeshRenderer>());
				meshRenderersPlayer2.Add(foo.FrontLeftWheelCollider.wheelModel.GetComponent<MeshRenderer>());
				meshRenderersPlayer2.Add(foo.FrontRightWheelCollider.wheelModel.GetComponent<MeshRenderer>());

				TSD.uTireRuntime.uTireManager.RegisterVehicle(foo.GetComponent<Rigidbody>(), wheelCollidersPlayer2, meshRenderersPlayer2, flatTireRadiusMultiplier, maxSteeringAngle);
			}
		}
	}

	public void offlineSpawn()
	{
		// The truck comes from the same Resources path as the networked spawn and is placed at
		// player1SpawnLocation.
		temp = Instantiate(Resources.Load("Trucks/" + players[selectedCar].gameObject.name), player1SpawnLocation.position, player1SpawnLocation.rotation) as GameObject;
		RCC_SceneManager.Instance.activePlayerCamera.SetTarget(temp);

		// Removing both Photon components leaves the offline truck with no network sync parts.
		// Destroy takes effect at the end of the frame.
		Destroy(temp.GetComponent<RCC_PhotonNetwork>());
		Destroy(temp.GetComponent<PhotonView>());
	}

	void Update()
	{
		// playerList includes the local player, so a count of 2 means the two-player room is full.
		if (PhotonNetwork.playerList.Length == 2 && !once)
		{
			once = true;
			StartCoroutine(delayedSpawnedHandler());
		}
    }

	IEnumerator delayedSpawnedHandler()
	{
		// allPlayerSpawned turns true two seconds after the second player is first seen.
		yield return new WaitForSeconds(2f);
		allPlayerSpawned = true;
    }
}
