/*
 * Makes a new active scene, fills the in-memory Photon server with a room of two other players,
 * then adds each script on its own GameObject and sets the fields it needs. Awake runs inside
 * AddComponent, before those fields are set, while Start is broadcast only once all of them are
 * set. Frame broadcasts Update and LateUpdate, then feeds GUI events through Event.current, and
 * Print writes the visible results.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the one scene with every script and the values an inspector would
/// set, sends Awake and Start, and runs frames.
/// </summary>
public class MenuScene {
	public readonly menu menu;
	public readonly MARKET market;
	public readonly MISS_MANAGER missions;
	public readonly MISS_MANAGER_1 missions1;
	public readonly TopDownCamera cam;
	public readonly MatchJoiner joiner;
	public readonly Playerslist players;

	public MenuScene () {
		// Replaces the active scene, so objects of any earlier MenuScene stop receiving
		// broadcasts.
		SceneManager.CreateScene ("Menu");
		// Another two clients wait in a room on the server.
		PhotonServer.rooms["Arena"] = new () { new PhotonPlayer (1, "Alice"), new PhotonPlayer (2, "Bob") };
		PhotonNetwork.player.name = "You";

		Add<GameControllers> ("GameControllers");
		menu = Add<menu> ("Menu");
		market = Add<MARKET> ("Market");
		// Each public Texture field gets a Texture named after the field, so GUI controls drawn
		// with it print that field name as their caption.
		foreach (var f in typeof (MARKET).GetFields ().Where (f => f.FieldType == typeof (Texture)))
			f.SetValue (market, new Texture { name = f.Name });
		// Upgrade price: the tests expect one purchase to take 100000 down to 95000, and a balance
		// of 4999 to buy nothing.
		market.cena = 5000;
		missions = Add<MISS_MANAGER> ("Missions");
		missions.N_ROUND = 1;
		missions.N_mission = 1;
		missions.mission_obj = new GameObject ("mission_obj");
		missions1 = Add<MISS_MANAGER_1> ("Missions1");
		missions1.mission = 1;
		missions1.mission_obj = new GameObject ("mission_obj_1");
		cam = Add<TopDownCamera> ("Camera");
		cam.transform.position = new Vector3 (0, 10, 0);
		cam.target = new GameObject ("Target").transform;
		cam.layers = Enumerable.Range (1, 3).Select (i => new GameObject ("Layer" + i).transform).ToArray ();
		joiner = Add<MatchJoiner> ("MatchButton");
		joiner.btnText = joiner.gameObject.AddComponent<Text> ();
		players = Add<Playerslist> ("Players");
		players.Hover = Enumerable.Range (0, 7).Select (i => new GameObject ("Hover" + i).AddComponent<Text> ()).ToArray ();
		Send ("Start");
	}

	static T Add<T> (string name) where T : MonoBehaviour, new () => new GameObject (name).AddComponent<T> ();

	static void Send (string message) {
		foreach (var g in UnityEngine.Object.FindObjectsOfType<GameObject> ())
			g.SendMessage (message);
	}

	static void OnGUI (EventType type, Vector2 mousePosition) {
		// A Button that takes the click marks this event Used, so later controls in the same pass
		// ignore it.
		Event.current = new Event { type = type, mousePosition = mousePosition };
		Send ("OnGUI");
	}

	// One frame: Update, LateUpdate, then OnGUI with the click if any and once to repaint.
	public void Frame (Vector2? click = null) {
		Send ("Update");
		Send ("LateUpdate");
		if (click.HasValue)
			OnGUI (EventType.MouseUp, click.Value);
		OnGUI (EventType.Repaint, default);
	}

	public void Print () {
		foreach (var o in new[] { missions.mission_obj, missions1.mission_obj })
			Console.WriteLine (o.name + (o.activeSelf ? " shown" : " hidden"));
		Console.WriteLine ("Camera " + cam.transform.position + " layers " + string.Join (" ", cam.layers.Select (l => l.position)));
		Console.WriteLine ("MatchButton " + joiner.btnText.text);
		Console.WriteLine ("Hover " + string.Join (" | ", players.Hover.Select (t => t.text)));
	}
}
