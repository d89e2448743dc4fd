// Stand-in for Photon PUN, a game's server: one local client and nothing over a network. Calls
// complete on a later frame and send their callbacks (OnJoinedLobby, OnJoinedRoom) to every
// active MonoBehaviour, as PUN does; in a room this client is alone and master.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Field)]
public class PunRPC : Attribute
{
}

public enum PhotonTargets
{
	All, AllBuffered
}

public enum LobbyType : byte
{
	Default = 0
}

public class TypedLobby
{
	public string Name;
	public LobbyType Type;
}

public class RoomOptions
{
	public bool isVisible = true;
	public int maxPlayers;
}

public class PhotonPlayer
{
}

public static class PhotonNetwork
{
	public static bool automaticallySyncScene;
	public static bool autoCleanUpPlayerObjects = true;
	public static ConnectionState connectionState = ConnectionState.Disconnected;

	static PhotonPlayer player = new PhotonPlayer();
	static string room;
	static int lastViewId = 1000;
	static List<KeyValuePair<int, Action>> pending = new List<KeyValuePair<int, Action>>();

	public static bool isMasterClient { get { return room != null; } }

	public static PhotonPlayer[] playerList { get { return room != null ? new[] { player } : new PhotonPlayer[0]; } }

	public static bool ConnectUsingSettings(string gameVersion)
	{
		connectionState = ConnectionState.Connecting;
		Debug.Log("Photon: connecting (" + gameVersion + ")");
		Later(() =>
		{
			connectionState = ConnectionState.Connected;
			Callback("OnJoinedLobby");
		});
		return true;
	}

	public static bool JoinLobby(TypedLobby typedLobby)
	{
		if (connectionState != ConnectionState.Connected)
			return false;
		Later(() => Callback("OnJoinedLobby"));
		return true;
	}

	public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (connectionState != ConnectionState.Connected || room != null)
			return false;
		Later(() =>
		{
			room = roomName ?? "room" + UnityEngine.Random.Range(1000, 10000);
			Debug.Log("Photon: in room " + room + " (lobby " + (typedLobby != null ? typedLobby.Name : "default") + "), alone and master");
			Callback("OnJoinedRoom");
		});
		return true;
	}

	public static bool CreateRoom(string roomName)
	{
		return JoinOrCreateRoom(roomName, new RoomOptions(), null);
	}

	/// <summary>Clones the Resources prefab; its PhotonView gets a new view ID owned by this client.</summary>
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
	{
		GameObject prefab = Resources.Load(prefabName) as GameObject;
		if (room == null || prefab == null)
		{
			Debug.Log("Photon: cannot instantiate " + prefabName + (room == null ? ": not in a room" : ": no such prefab"));
			return null;
		}
		GameObject go = UnityEngine.Object.Instantiate(prefab, position, rotation);
		PhotonView view = go.GetComponent<PhotonView>();
		if (view != null)
		{
			PhotonView.views.Remove(view.viewID);
			view.viewID = ++lastViewId;
			view.instantiated = true;
			PhotonView.views[view.viewID] = view;
		}
		return go;
	}

	/// <summary>
	/// Unlike PUN, which destroys only objects this client may destroy and tells the other clients,
	/// any object goes straight to Object.Destroy here.
	/// </summary>
	public static void Destroy(GameObject targetGo)
	{
		UnityEngine.Object.Destroy(targetGo);
	}

	/// <summary>
	/// This takes effect at once and sends no callback, where PUN disconnects later and calls
	/// OnLeftRoom (when in a room) and OnDisconnectedFromPhoton.
	/// </summary>
	public static void Disconnect()
	{
		room = null;
		pending.Clear();
		connectionState = ConnectionState.Disconnected;
		Debug.Log("Photon: disconnected");
	}

	static void Later(Action action)
	{
		PhotonHandler.Ensure();
		pending.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
	}

	internal static void Dispatch()
	{
		foreach (KeyValuePair<int, Action> p in pending.Where(p => p.Key < Time.frameCount).ToList())
		{
			pending.Remove(p);
			p.Value();
		}
	}

	static void Callback(string method)
	{
		foreach (UnityEngine.MonoBehaviour b in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>().Reverse())
			if (b.enabled)
				Engine.Send(b, method);
	}
}

/// <summary>Runs the network calls each frame, kept through scene loads as PUN's own handler is.</summary>
public class PhotonHandler : UnityEngine.MonoBehaviour
{
	static PhotonHandler handler;

	internal static void Ensure()
	{
		if (handler == null)
		{
			handler = new GameObject("PhotonMono").AddComponent<PhotonHandler>();
			DontDestroyOnLoad(handler.gameObject);
		}
	}

	void Update()
	{
		PhotonNetwork.Dispatch();
	}
}

public class PhotonView : Photon.MonoBehaviour
{
	internal static Dictionary<int, PhotonView> views = new Dictionary<int, PhotonView>();
	static int lastSceneId;

	public int viewID;
	internal bool instantiated;

	/// <summary>An instantiated view is this client's; a scene view belongs to the master.</summary>
	public bool isMine { get { return instantiated || PhotonNetwork.isMasterClient; } }

	void Awake()
	{
		// Scene view IDs here count up from 1 in Awake order, not the IDs PUN stores in the scene,
		// so they change if the views wake in another order.
		viewID = ++lastSceneId;
		views[viewID] = this;
	}

	public static PhotonView Find(int viewID)
	{
		PhotonView view;
		return views.TryGetValue(viewID, out view) && view != null ? view : null;
	}

	/// <summary>Every target is this client: the [PunRPC] methods of that name run now.</summary>
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		foreach (Component c in gameObject.components.ToArray())
		{
			System.Reflection.MethodInfo m = Engine.Method(c.GetType(), methodName, parameters.Length);
			if (m != null && m.IsDefined(typeof(PunRPC), false))
				m.Invoke(c, parameters);
		}
	}
}

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
	}

	public class PunBehaviour : MonoBehaviour
	{
	}
}
