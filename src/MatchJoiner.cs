/*
 * Stores a room's name from UpdateRoom, shows it on the button, and joins that room when Join is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchJoiner : MonoBehaviour {
	public Text btnText;
	private string roomName;

	public void Join()
	{
		PhotonNetwork.JoinRoom (roomName);
	}

	public void UpdateRoom(RoomInfo room)
	{
		roomName = room.Name;
		btnText.text = roomName;
	}



}
