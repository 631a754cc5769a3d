using System;
using UnityEngine;

// Reads one command a line, runs a frame after each and prints the scene; saves the prefs on quit.
var scene = new MenuScene ();
for (string line; (line = Console.ReadLine ()) != null;) {
	var a = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	Vector2? click = null;
	switch (a.Length > 0 ? a[0] : "") {
		case "click": click = new Vector2 (float.Parse (a[1]), float.Parse (a[2])); break;
		case "target": scene.cam.target.position = new Vector3 (float.Parse (a[1]), float.Parse (a[2]), float.Parse (a[3])); break;
		case "room": scene.joiner.UpdateRoom (new RoomInfo (a[1])); break;
		case "join": scene.joiner.Join (); break;
		case "reset": scene.menu.RESET (); break;
		default: Console.WriteLine ("commands: click X Y, target X Y Z, room NAME, join, reset"); break;
	}
	scene.Frame (click);
	scene.Print ();
}
PlayerPrefs.Save ();
