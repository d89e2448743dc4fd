/*
 * Replaces any locally controlled car with a networked truck made from the first prefab in
 * players. It then sends the new truck's view ID to every client in an RPC that places it.
 * spawnPlayer runs from Start and follows the same steps on master and non-master clients. The
 * only difference is which RPC it sends, and the two RPCs swap which side puts the truck at
 * spawnPoint and which at spawnPoint2. On each client, the branch taken depends on whether the
 * PhotonView on this object is owned locally.
 */
using UnityEngine;

public class PlayerSpawnPointAreas : MonoBehaviour
{
    public RCC_CarControllerV3[] players;
    public Transform spawnPoint, spawnPoint2;

    RCC_CarControllerV3 newVehicle;

    int selectedCarIndex;
    Vector3 lastKnownPos = Vector3.zero;
    Quaternion lastKnownRot = Quaternion.identity;

    void Start()
    {
        selectedCarIndex = PlayerPrefs.GetInt("currentSelectedPlayer", 0);

        // With automaticallySyncScene set, clients load whatever level the master client loads.
        PhotonNetwork.automaticallySyncScene = true;

        spawnPlayer();
    }

    public void spawnPlayer()
    {
        if (PhotonNetwork.isMasterClient)
        {
            // The pose of the first car with canControl set is kept, so the replacement appears
            // where that car was. If no such car is found, spawnPos stays at zero.
            RCC_CarControllerV3[] allPlayers = FindObjectsOfType<RCC_CarControllerV3>();

            Vector3 spawnPos = new Vector3();
            Quaternion spawnRot = new Quaternion();
            GameObject foo = gameObject.AddComponent<PhotonView>().gameObject;
            if (allPlayers != null && allPlayers.Length > 0)
            {
                foreach (RCC_CarControllerV3 rp in allPlayers)
                {
                    if (rp.canControl)
                    {
                        spawnPos = rp.transform.position;
                        spawnRot = rp.transform.rotation;
                        break;
                    }
                }
            }

            // Zero marks "nothing found", so a controllable car standing exactly at the world
            // origin also falls back to spawnPoint.
            if (spawnPos == Vector3.zero)
            {
                spawnPos = spawnPoint.position;
                spawnRot = spawnPoint.rotation;
            }
            // Clearing the x and z terms keeps only the y (heading) and w parts, so the new truck
            // does not inherit the old car's tilt.
            spawnRot.x = 0;
            spawnRot.z = 0;

            // PhotonNetwork.Destroy removes every locally controlled car on all clients, not just
            // this one.
            for(int i = 0; i < allPlayers.Length; i++)
            {
                if (allPlayers[i].canControl)
                {
                    PhotonNetwork.Destroy(allPlayers[i].gameObject);
                }
            }
            // The prefab is loaded from Resources at Trucks/<name of players[0]> and placed one
            // unit above spawnPos. For example, with spawnPoint at (10,0,5) and no car found, the
            // truck appears at (10,1,5).
            foo = PhotonNetwork.Instantiate("Trucks/" + players[0].gameObject.name, spawnPos + Vector3.up, spawnRot, 0);

            // The view ID is sent instead of the object, so each client can look up its own copy
            // of the truck.
            gameObject.GetComponent<PhotonView>().RPC("vehicles_transform", PhotonTargets.All, foo.GetComponent<PhotonView>().viewID);

        }
        else
        {
            RCC_CarControllerV3[] allPlayers = FindObjectsOfType<RCC_CarControllerV3>();

            Vector3 spawnPos = new Vector3();
            Quaternion spawnRot = new Quaternion();
             GameObject foo = gameObject.AddComponent<PhotonView>().gameObject;
            if (allPlayers != null && allPlayers.Length > 0)
            {
                foreach (RCC_CarControllerV3 rp in allPlayers)
                {
                    if (rp.canControl)
                    {
                        spawnPos = rp.transform.position;
                        spawnRot = rp.transform.rotation;
                        break;
                    }
                }
            }

            if (spawnPos == Vector3.zero)
            {
                spawnPos = spawnPoint.position;
                spawnRot = spawnPoint.rotation;
            }
            spawnRot.x = 0;
            spawnRot.z = 0;

            for (int i = 0; i < allPlayers.Length; i++)
            {
                if (allPlayers[i].canControl)
                {
                    PhotonNetwork.Destroy(allPlayers[i].gameObject);
                }
            }
            foo = PhotonNetwork.Instantiate("Trucks/" + players[0].gameObject.name, spawnPos + Vector3.up, spawnRot, 0);
            Debug.Log(foo.GetComponent<PhotonView>().viewID);
            // These are the same steps as the master branch; only the RPC name differs.
            gameObject.GetComponent<PhotonView>().RPC("vehicles_transform_other", PhotonTargets.All, foo.GetComponent<PhotonView>().viewID);
        }
    }

    [PunRPC]
    public void vehicles_transform(int gameobject_id)
    {
        // PhotonView.Find turns the ID into this client's copy of the truck.
        GameObject vehicle = PhotonView.Find(gameobject_id).gameObject;
        // The owner side moves the truck to spawnPoint, turns on control and points the RCC camera
        // at it. The other side moves it to spawnPoint2 and leaves control off.
        if (GetComponent<PhotonView>().isMine)
        {
            vehicle.transform.position = spawnPoint.position;
            vehicle.transform.rotation = spawnPoint.rotation;
            vehicle.GetComponent<RCC_CarControllerV3>().canControl = true;
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().SetTarget(vehicle);
            }
        }
        else
        {
            vehicle.transform.position = spawnPoint2.position;
            vehicle.transform.rotation = spawnPoint2.rotation;
        }
    }

    [PunRPC]
    public void vehicles_transform_other(int gameobject_id)
    {
        GameObject vehicle = PhotonView.Find(gameobject_id).gameObject;
        // This is the mirror of vehicles_transform. Here the owner side uses spawnPoint2 without
        // control, and the non-owner side gets spawnPoint, control and the camera.
        if (GetComponent<PhotonView>().isMine)
        {
            vehicle.transform.position = spawnPoint2.position;
            vehicle.transform.rotation = spawnPoint2.rotation;
        }
        else
        {
            vehicle.transform.position = spawnPoint.position;
            vehicle.transform.rotation = spawnPoint.rotation;
            vehicle.GetComponent<RCC_CarControllerV3>().canControl = true;
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().SetTarget(vehicle);
            }
        }
    }
}
