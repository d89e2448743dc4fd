/*
 * Connects to Photon when the scene starts, joins a lobby and then a two-player room, or spawns a
 * local truck through PlayerSpawnerHandler when the device has no internet. The room and lobby
 * names come from PlayerPrefs, with fixed fallback names. Other scripts reach the first instance
 * through the static pEH. They poll returnSpawnPlayers, which turns true only once OnJoinedRoom
 * has run; roomCreated is raised at that same moment.
 */
using UnityEngine.Events;
using UnityEngine;

public class PhotonEventHandler : Photon.MonoBehaviour
{
    public GameObject[] controllerButtons;
    public string room_Name;
    public string lobby_Name;
    TypedLobby jName;

    int playersJoined;
    bool spawnPlayer;

    public UnityEvent roomCreated;

    int playerSpawned;

    /// <summary>
    /// Awake sets this to the first instance only; later instances leave it unchanged.
    /// </summary>
    public static PhotonEventHandler pEH;

    // Use this for initialization
    void Awake()
    {
        if (pEH == null)
        {
            pEH = this;
        }
    }

    void Start()
    {
        spawnPlayer = false;

        room_Name = PlayerPrefs.GetString("joinnedPlayerRoom", "dummyRoom2");
        lobby_Name = PlayerPrefs.GetString("joinPlayerLobby", "dummyLobby2");

        connectToServer();
    }

    public bool returnSpawnPlayers()
    {
        return spawnPlayer;
    }

    public int returnTotalSpawnPlayers()
    {
        return playerSpawned;
    }

    public void setTotalSpawnPlayers(int temp)
    {
        playerSpawned = temp;
    }

    void connectToServer()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (PhotonNetwork.connectionState != ConnectionState.Connected)
            {
                // The string is the game version. The lobby object is built here so that
                // OnJoinedLobby can use it.
                PhotonNetwork.ConnectUsingSettings("MMXGame");

                jName = new TypedLobby();
                jName.Name = lobby_Name;
                jName.Type = LobbyType.Default;
            }

            // This branch runs only if a connection already existed when this method was called.
            // JoinLobby is tried a second time if the first call returns false.
            if (PhotonNetwork.connectionState == ConnectionState.Connected)
            {
                if (!PhotonNetwork.JoinLobby(jName))
                {
                    PhotonNetwork.JoinLobby(jName);
                }
            }
        }
        else
        {
            GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().offlineSpawn();
        }
    }

    void OnJoinedLobby()
    {
        Debug.Log("OnJoinedLobby");

        // maxPlayers 2 limits the room to two racers. A room named room_Name is joined if it
        // exists in the jName lobby; otherwise it is created there.
        RoomOptions ro = new RoomOptions() { isVisible = true, maxPlayers = 2 };
        PhotonNetwork.JoinOrCreateRoom(room_Name, ro, jName);
    }

    void OnPhotonRandomJoinFailed()
    {
        Debug.Log("OnPhotonRandomJoinFailed");
        // A null name lets the server choose the room name.
        PhotonNetwork.CreateRoom(null);
    }

    void OnJoinedRoom()
    {
        Debug.Log("OnJoinedRoom");

        //As we are ingame now, start spawning players.
        spawnPlayer = true;

        roomCreated.Invoke();

    }

    private void OnPlayerDisconnected(NetworkPlayer player)
    {
        PhotonNetwork.Disconnect();
    }
}
