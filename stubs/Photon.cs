// Stand-in for Photon PUN and its cloud server: only the members that src/, the example and the
// tests call. The server's rooms and their players are held in memory in PhotonServer.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Photon {
	public class MonoBehaviour : UnityEngine.MonoBehaviour { }
}

public class PhotonView : Photon.MonoBehaviour { }

public class PhotonPlayer {
	public int ID;
	public string name;
	public PhotonPlayer (int id, string name) { ID = id; this.name = name; }
}

public class RoomInfo {
	public string Name { get; }
	public RoomInfo (string name) { Name = name; }
}

public static class PhotonServer {
	public static Dictionary<string, List<PhotonPlayer>> rooms = new Dictionary<string, List<PhotonPlayer>> ();
}

public static class PhotonNetwork {
	public static PhotonPlayer player = new PhotonPlayer (-1, "");
	public static PhotonPlayer[] playerList = new PhotonPlayer[0];

	// Joins a room the server holds, with the next free ID, and sends OnJoinedRoom to the scene.
	public static bool JoinRoom (string roomName) {
		if (string.IsNullOrEmpty (roomName) || !PhotonServer.rooms.TryGetValue (roomName, out var room)) {
			Debug.LogError ("JoinRoom failed: no room '" + roomName + "'");
			return false;
		}
		player.ID = room.Select (p => p.ID).DefaultIfEmpty ().Max () + 1;
		room.Add (player);
		playerList = room.ToArray ();
		UnityEngine.SceneManagement.SceneManager.SendToAll ("OnJoinedRoom");
		return true;
	}
}
