using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The scene's game controller; the menu's reset shows a video ad through it.
/// </summary>
public class GameControllers : MonoBehaviour {
	public static GameControllers instance;

	void Awake () {
		instance = this;
	}

	public void ShowAdsVideo () {
		Advertisement.Show ();
	}
}
