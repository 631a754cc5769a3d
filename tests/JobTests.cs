/*
 * Runs MenuScene through xunit: the constructor clears prefs and the joined player list, then
 * builds a fresh scene, whose own constructor refills the Arena room. Click redirects Console to
 * capture what one frame's repaint printed, and tests search that text for captions. Parallel runs
 * are disabled because prefs, Photon state, Event.current and Console are all static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from empty prefs and no room joined, and builds the scene as the example does.
public class JobTests {
	MenuScene s;

	public JobTests () {
		// Replacing the dictionary also stops the lazy load, so any PlayerPrefs.txt in the working
		// folder is never read during tests.
		PlayerPrefs.DeleteAll ();
		PhotonNetwork.playerList = new PhotonPlayer[0];
		s = new MenuScene ();
	}

	// One frame with a click at x,y; returns what the GUI printed.
	string Click (float x, float y) {
		var o = new StringWriter ();
		// Output stays on this writer until the next Click replaces it.
		Console.SetOut (o);
		s.Frame (new Vector2 (x, y));
		return o.ToString ();
	}

	// Menu

	[Fact]
	public void StartSeedsDefaultsOnceAndKeepsProgress () {
		Assert.Equal (100000, PlayerPrefs.GetInt ("Money"));
		Assert.Equal (1, PlayerPrefs.GetInt ("selectedPlayer"));
		Assert.Equal (280, PlayerPrefs.GetInt ("Robot_camaro_speed"));
		PlayerPrefs.SetInt ("Money", 7);
		// The second Start must keep the stored 7 instead of seeding again.
		s = new MenuScene ();
		Assert.Equal (7, PlayerPrefs.GetInt ("Money"));
	}

	[Fact]
	public void ResetSeedsDefaultsAgain () {
		PlayerPrefs.SetInt ("Money", 7);
		s.menu.RESET ();
		Assert.Equal (100000, PlayerPrefs.GetInt ("Money"));
		Assert.Equal (1, PlayerPrefs.GetInt ("selectedPlayer"));
	}

	// Shop

	[Fact]
	public void PlayerButtonTogglesShopWithBalance () {
		Assert.Contains ("100000  P", Click (500, 900));
		Click (0, 300);
		Assert.Equal (2, s.market.buy_window);
		Click (500, 900);
		Assert.Equal (0, s.market._window);
	}

	// Speed, suspension and frame buttons, for either vehicle.
	[Theory]
	[InlineData (1, 100, 100, "Robot_ford_speed")]
	[InlineData (2, 100, 100, "Robot_BMV_speed")]
	[InlineData (1, 100, 500, "Robot_ford_handling")]
	[InlineData (2, 1700, 250, "Robot_BMV_armor")]
	public void YesBuysChosenUpgradeForSelectedVehicle (int vehicle, float x, float y, string key) {
		PlayerPrefs.SetInt ("selectedPlayer", vehicle);
		Click (500, 900);
		Click (x, y);
		// After an upgrade is picked, the click at 800,650 confirms it: the key then holds 5 and
		// Money drops by the 5000 price, from 100000 to 95000.
		Click (800, 650);
		Assert.Equal (5, PlayerPrefs.GetInt (key));
		Assert.Equal (95000, PlayerPrefs.GetInt ("Money"));
	}

	[Fact]
	public void TooLittleMoneyBuysNothing () {
		// This is one short of the 5000 price, so the upgrade click shows the warning and
		// confirming changes nothing.
		PlayerPrefs.SetInt ("Money", 4999);
		Click (500, 900);
		Assert.Contains ("Недостаточно средств!", Click (100, 100));
		Click (800, 650);
		Assert.Equal (0, PlayerPrefs.GetInt ("Robot_ford_speed"));
		Assert.Equal (4999, PlayerPrefs.GetInt ("Money"));
	}

	[Fact]
	public void NoClosesShop () {
		Click (500, 900);
		Click (100, 100);
		Click (1200, 650);
		Assert.Equal (0, s.market._window);
		Assert.Equal (100000, PlayerPrefs.GetInt ("Money"));
	}

	// Equipment

	[Fact]
	public void ChosenSwordIsStoredAndShown () {
		Click (1300, 900);
		Assert.Contains ("sword   N2", Click (500, 400));
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedsword"));
	}

	// Missions

	[Theory]
	[InlineData (1, 1, 1, true, true)]
	[InlineData (2, 1, 1, false, true)]
	[InlineData (1, 0, 1, false, false)]
	[InlineData (1, 1, 2, false, true)]
	public void MissionObjectsFollowStoredMission (int round, int mission, int nMission, bool shown, bool shown1) {
		PlayerPrefs.SetInt ("ROUND", round);
		PlayerPrefs.SetInt ("Mission", mission);
		PlayerPrefs.SetInt ("N_Mission", nMission);
		// The scene is rebuilt so Start reads these prefs. Of these rows, round 1 with mission 1
		// and N_Mission 1 shows both objects, mission 0 hides both, and round 2 or N_Mission 2
		// hides only the first.
		s = new MenuScene ();
		Assert.Equal (shown, s.missions.mission_obj.activeSelf);
		Assert.Equal (shown1, s.missions1.mission_obj.activeSelf);
	}

	// Camera

	[Fact]
	public void CameraFollowsTargetWithParallax () {
		s.cam.target.position = new Vector3 (8, 0, 4);
		// The camera keeps its height of 10 and takes the target's x and z. The layers move the
		// opposite way by a half, a quarter and an eighth of that offset, so x 8 gives -4, -2 and
		// -1.
		s.Frame ();
		Assert.Equal ("(8.00, 10.00, 4.00)", s.cam.transform.position.ToString ());
		Assert.Equal ("(-4.00, 0.00, -2.00)", s.cam.layers[0].position.ToString ());
		Assert.Equal ("(-2.00, 0.00, -1.00)", s.cam.layers[1].position.ToString ());
		Assert.Equal ("(-1.00, 0.00, -0.50)", s.cam.layers[2].position.ToString ());
	}

	[Fact]
	public void NoTargetNoMove () {
		s.cam.target = null;
		s.Frame ();
		Assert.Equal ("(0.00, 10.00, 0.00)", s.cam.transform.position.ToString ());
		Assert.Equal ("(0.00, 0.00, 0.00)", s.cam.layers[0].position.ToString ());
	}

	// Match button and players list

	[Fact]
	public void MatchButtonJoinsListedRoom () {
		s.joiner.UpdateRoom (new RoomInfo ("Arena"));
		s.joiner.Join ();
		Assert.Equal ("Arena", s.joiner.btnText.text);
		// Alice and Bob hold IDs 1 and 2, so joining gives You ID 2+1=3 and a list of three
		// players.
		Assert.Equal (3, PhotonNetwork.playerList.Length);
	}

	[Fact]
	public void PlayersListShowsRoomsPlayers () {
		s.joiner.UpdateRoom (new RoomInfo ("Arena"));
		s.joiner.Join ();
		s.Frame ();
		Assert.Equal (3, Playerslist.playerID);
		// Index 6 shows the local player's name, and the first slots show the room's players in
		// join order.
		Assert.Equal ("You", s.players.Hover[6].text);
		Assert.Equal ("Alice", s.players.Hover[0].text);
		Assert.Equal ("Bob", s.players.Hover[1].text);
		Assert.Equal ("You", s.players.Hover[2].text);
	}

	[Fact]
	public void JoinWithoutRoomJoinsNothing () {
		s.joiner.Join ();
		s.Frame ();
		Assert.Empty (PhotonNetwork.playerList);
		Assert.Null (s.players.Hover[6].text);
	}
}
