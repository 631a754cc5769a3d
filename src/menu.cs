/*
 * Seeds the saved game values on first launch and offers a reset that makes the seeding happen
 * again. Start writes the starting level, money, vehicle stats, and weapon, sword and shield
 * values and selections to PlayerPrefs, then saves. RESET calls
 * GameControllers.instance.ShowAdsVideo, sets selectedPlayer to 0 and reloads the active scene, so
 * Start runs again and overwrites the seeded keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class menu : Photon.MonoBehaviour {
	public AudioClip Back_sounds;
	public AudioClip sounds;
	private int _window;		
	public   GUISkin _theSkin;
	
	public Texture weap_text;
	public float respawnTimer;
	public float KadrTimer;
	public bool ON;
	public bool Klip;
	public bool sbros;
	public Renderer test;
	public int currentDate;
	public int currentHour;
	public int currentMin;



	/// <summary>
	/// First-run seeding is keyed on selectedPlayer below 1. It selects the first vehicle (1), so
	/// the defaults are written once, until RESET sets selectedPlayer back to 0.
	/// </summary>
	void Start () 
	{
		if (PlayerPrefs.GetInt ("selectedPlayer") < 1) {
			PlayerPrefs.SetInt ("selectedPlayer", 1);
			// On a reset each value below overwrites the earlier one, while keys outside this
			// list, such as those the shop upgrades, keep their values.
			PlayerPrefs.SetInt ("level", 0);
			PlayerPrefs.SetInt ("EXP", 0);
			// Starting currency goes to "Money", which the shop reads and spends.
			PlayerPrefs.SetInt ("Money", 100000);
			
			// Five vehicles each get an ownership flag of 0 and a stat block. All start with
			// health 1000 and with armor and armor_set at 100, and they differ only in speed,
			// acceleration and handling, e.g. corvette 300/65/50 against toyota 220/35/80.
			PlayerPrefs.SetInt ("Robot_mustang", 0);
			PlayerPrefs.SetInt ("Robot_corvette", 0);
			PlayerPrefs.SetInt ("Robot_nissan", 0);	
			PlayerPrefs.SetInt ("Robot_camaro", 0);
			PlayerPrefs.SetInt ("Robot_toyota", 0);
			PlayerPrefs.SetInt ("Robot_mustang_health", 1000);
			PlayerPrefs.SetInt ("Robot_mustang_speed", 250);
			PlayerPrefs.SetInt ("Robot_mustang_acceleration", 40);
			PlayerPrefs.SetInt ("Robot_mustang_handling", 65);
			PlayerPrefs.SetInt ("Robot_mustang_armor", 100);
			PlayerPrefs.SetInt ("Robot_mustang_armor_set", 100);
			
			PlayerPrefs.SetInt ("Robot_corvette_health", 1000);
			PlayerPrefs.SetInt ("Robot_corvette_speed", 300);
			PlayerPrefs.SetInt ("Robot_corvette_acceleration", 65);
			PlayerPrefs.SetInt ("Robot_corvette_handling", 50);	
			PlayerPrefs.SetInt ("Robot_corvette_armor", 100);
			PlayerPrefs.SetInt ("Robot_corvette_armor_set", 100);	
			
			PlayerPrefs.SetInt ("Robot_nissan_health", 1000);
			PlayerPrefs.SetInt ("Robot_nissan_speed", 290);
			PlayerPrefs.SetInt ("Robot_nissan_acceleration", 60);
			PlayerPrefs.SetInt ("Robot_nissan_handling", 60);	
			PlayerPrefs.SetInt ("Robot_nissan_armor", 100);
			PlayerPrefs.SetInt ("Robot_nissan_armor_set", 100);	
			
			PlayerPrefs.SetInt ("Robot_toyota_health", 1000);
			PlayerPrefs.SetInt ("Robot_toyota_speed", 220);
			PlayerPrefs.SetInt ("Robot_toyota_acceleration", 35);
			PlayerPrefs.SetInt ("Robot_toyota_handling", 80);	
			PlayerPrefs.SetInt ("Robot_toyota_armor", 100);
			PlayerPrefs.SetInt ("Robot_toyota_armor_set", 100);
			
			PlayerPrefs.SetInt ("Robot_camaro_health", 1000);
			PlayerPrefs.SetInt ("Robot_camaro_speed", 280);
			PlayerPrefs.SetInt ("Robot_camaro_acceleration", 50);
			PlayerPrefs.SetInt ("Robot_camaro_handling", 70);	
			PlayerPrefs.SetInt ("Robot_camaro_armor", 100);
			PlayerPrefs.SetInt ("Robot_camaro_armor_set", 100);
			
			// Four weapons start unowned, each with damage, ammo and distance values.
			PlayerPrefs.SetInt ("Weapon_Minigun", 0);
			PlayerPrefs.SetInt ("Weapon_Rocket", 0);
			PlayerPrefs.SetInt ("Weapon_mortar", 0);
			PlayerPrefs.SetInt ("Weapon_shotgun", 0);
			PlayerPrefs.SetInt ("Weapon_Minigun_Damage", 20);	
			PlayerPrefs.SetInt ("Weapon_Minigun_Ammo", 50);	
		 	PlayerPrefs.SetInt ("Weapon_Minigun_distance", 30);	
			PlayerPrefs.SetInt ("Weapon_Rocket_Damage", 100);	
			PlayerPrefs.SetInt ("Weapon_Rocket_Ammo", 10);	
		 	PlayerPrefs.SetInt ("Weapon_Rocket_distance", 15);	
			PlayerPrefs.SetInt ("Weapon_mortar_Damage", 50);	
			PlayerPrefs.SetInt ("Weapon_mortar_Ammo", 20);		
		 	PlayerPrefs.SetInt ("Weapon_mortar_distance", 10);	
			PlayerPrefs.SetInt ("Weapon_shotgun_Damage", 80);	
			PlayerPrefs.SetInt ("Weapon_shotgun_Ammo", 12);	
			PlayerPrefs.SetInt ("Weapon_shotgun_distance", 20);	
			// Only swords and shields 2 and 3 get an ownership flag; number 1 of each has stats
			// only and is the one selected below.
			PlayerPrefs.SetInt ("Sword_2", 0);
			PlayerPrefs.SetInt ("Sword_3", 0);
			PlayerPrefs.SetInt ("Sword_1_Damage", 20);
			PlayerPrefs.SetInt ("Sword_2_Damage", 40);
			PlayerPrefs.SetInt ("Sword_3_Damage", 50);
			PlayerPrefs.SetInt ("Sword_1_attack", 20);
			PlayerPrefs.SetInt ("Sword_2_attack", 20);
			PlayerPrefs.SetInt ("Sword_3_attack", 10);
			PlayerPrefs.SetInt ("Shield_2", 0);
			PlayerPrefs.SetInt ("Shield_3", 0);
			PlayerPrefs.SetInt ("Shield_1_armour", 20);
			PlayerPrefs.SetInt ("Shield_2_armour", 40);
			PlayerPrefs.SetInt ("Shield_3_armour", 50);
			PlayerPrefs.SetInt ("Shield_1_weap", 20);
			PlayerPrefs.SetInt ("Shield_2_weap", 30);
			PlayerPrefs.SetInt ("Shield_3_weap", 20);
			// selectedWeapon starts at 0, which none of the equipment panel's weapon buttons
			// writes, while sword and shield start at 1.
			PlayerPrefs.SetInt ("selectedWeapon", 0);
			PlayerPrefs.SetInt ("selectedsword", 1);
			PlayerPrefs.SetInt ("selectedshield", 1);
			
			
			// Writes the seeded values to disk now rather than leaving them until the application
			// quits.
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Setting selectedPlayer to 0 makes the reloaded scene's Start pass its below-1 check.
	/// Reloading by the active scene's name restarts the same scene.
	/// </summary>
	public void RESET()
	{	GameControllers.instance.ShowAdsVideo();
		PlayerPrefs.SetInt("selectedPlayer",0);
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

}
