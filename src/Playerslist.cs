/*
 * Shows the names of players in the current Photon room in the Hover text slots. Each frame,
 * Update writes the player list in order into slots 0 to 5. OnJoinedRoom writes names into slot 6
 * only on its first call, and on every call stores the local player's ID in a static field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Playerslist : Photon.MonoBehaviour {

	public string roomName = "testRoom";

	public Text[] Hover;
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;

	public static Transform[] pl;

	public Vector3[] lp;

	public static int playerID;

	public int pCount;

	private static PhotonView ScenePhotonView;

    private bool m_blocalPlayerJoined = false;

	private int joinedPlayer;

	void OnJoinedRoom() {
		if (!m_blocalPlayerJoined)
		{
			UpdatePlayerList();
			m_blocalPlayerJoined = true;
			joinedPlayer += 1;
		}
		playerID = PhotonNetwork.player.ID;
		Debug.Log ("playerID: " + playerID);
	}

	private void UpdatePlayerList(){
		// Each pass overwrites slot 6, so it ends up holding the last listed player's name.
		foreach (PhotonPlayer pp in PhotonNetwork.playerList)
			Hover[6].text = pp.name;
	}

	public void Update(){
		int n = 0;
      		foreach (PhotonPlayer pp in PhotonNetwork.playerList)
		{
			// Player n of the list goes to slot n-1; past the sixth nothing is shown.
			n++;
			if (n<=6)
				Hover[n-1].text = pp.name;
			}
	}


}
