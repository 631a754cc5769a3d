/*
 * Draws an immediate-mode shop screen whose two bottom buttons switch between a vehicle-upgrade
 * panel and an equipment picker, with all progress kept in PlayerPrefs. PlayerButtonToggle and
 * EquipmentButtonToggle set _window (1 shop, 2 equipment, 0 none) together with the PlayerMode and
 * riflesMode flags, and OnGUI draws whichever panel _window names. In the shop, a category button
 * stores a number in buy_window. The matching prompt reads the selected vehicle's stat, checks
 * Money against cena and, on confirmation, adds 5 to that stat and subtracts cena. The equipment
 * panel writes a chosen index from 1 to 3 straight into one of four selection keys.
 */
using UnityEngine;

public class MARKET : MonoBehaviour {
	public   GUISkin _theSkin;
	/// <summary>
	/// Which panel OnGUI draws: 1 the upgrade shop, 2 the equipment picker, any other value
	/// neither; only the two toggle methods and the Нет buttons change it.
	/// </summary>
	public int _window;
	/// <summary>
	/// Number of the purchase prompt shown inside the shop, set by the category buttons; nothing in
	/// this class resets it, so a prompt stays open across closing and reopening the shop.
	/// </summary>
	public int buy_window;
	public int buy_window_weap;
	/// <summary>
	/// Set to 1 when PlayerButtonToggle closes the shop and to 2 when EquipmentButtonToggle closes
	/// the equipment panel.
	/// </summary>
	public   int selected;
	public GameObject player;
	public GameObject player_weapon;
	public GameObject player_pistols;
	public GameObject player_swords;
	public GameObject player_shields;
	/// <summary>
	/// PlayerMode and riflesMode record whether the Player or Equipment toggle last opened its
	/// panel; opening one clears the other flag, so at most one of them is true.
	/// </summary>
	public bool PlayerMode = false;
	public bool riflesMode;
	public bool pistolsMode;
	public int dvig;
	public Texture dvig1;
	public Texture podv1;
	public Texture podv2;
	public Texture podv3;
	public Texture wheel;
	public Texture bronya;
	public Texture KARCAS;
	public Texture MIG;
	public Texture Okras;
	public Texture rubl;
	/// <summary>
	/// Price charged per confirmed upgrade; with the default 0 the Money check passes whenever
	/// Money is not negative and nothing is subtracted.
	/// </summary>
	public int cena=0;
	/// <summary>
	/// Receives the selected vehicle's current value of the stat that the open prompt upgrades,
	/// refreshed on every GUI pass; when selectedPlayer is neither 1 nor 2 it keeps its previous
	/// value.
	/// </summary>
	public int SET_SPEED = 0;
	public int dvig_2;
	public int dvig_3;
	public int dvig_4;
	public int dvig_5;
	public int dvig_6;
	/// <summary>
	/// Every path in this class that touches it sets it to false.
	/// </summary>
	public bool chColor = false;

	void Start () {
		// Puts time back to normal speed, so anything driven by scaled time runs here even if an
		// earlier scene slowed or paused it; _window 0 means no panel is open at the start.
		Time.timeScale = 1f;		
		_window = 0;
	}

	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, so each click handler below
	/// runs in the same pass that draws its control, and all state lives in fields and PlayerPrefs.
	/// </summary>
	void OnGUI(){
		
		if(_theSkin!=null)
		{
			GUI.skin = _theSkin;
		}
		// Font sizes follow screen width: on a 1280-pixel-wide screen labels get round(44.8) = 45
		// and boxes round(51.2) = 51. With no skin assigned, this edits the active default skin.
		GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width*0.035f);
		GUI.skin.box.fontSize = Mathf.RoundToInt(Screen.width*0.04f);
		
		// The two toggle buttons share the bottom fifth of the screen and are drawn whichever
		// panel is open.
		if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height * 0.8f, Screen.width * 0.19f, Screen.height * 0.2f), "Player"))
		{
			PlayerButtonToggle();
		}
		if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.8f, Screen.width * 0.19f, Screen.height * 0.2f), "Equipment"))
		{
			EquipmentButtonToggle();
		}
		if (_window == 1) {
			GUI.Box (new Rect (Screen.width * 0.22f, Screen.height * 0.01f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty);
			// Money is read from PlayerPrefs on every pass, so a purchase shows in the balance at
			// once.
			GUI.Label (new Rect (Screen.width * 0.33f, Screen.height * 0.01f, Screen.width * 0.3f, Screen.height * 0.5f), PlayerPrefs.GetInt ("Money") + "  P");
			GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.01f, Screen.width * 0.06f, Screen.height * 0.12f),rubl);
			
			// Each category button only records a prompt number in buy_window: the left column
			// sets 1, 2 and 4, the right column 3, 5, 6 and 7. The prompt itself is drawn further
			// down in the same pass.
			if (GUI.Button (new Rect (0, 0, Screen.width * 0.2f, Screen.height * 0.2f),dvig1)) {		
				buy_window = 1;
			}
			if (GUI.Button (new Rect (0, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.2f),wheel)) {
				buy_window = 2;
			}
			if (GUI.Button (new Rect (0, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f),podv1)) {
				buy_window = 4;
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.8f, 0, Screen.width * 0.2f, Screen.height * 0.15f),bronya)) {
				buy_window = 3;
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.15f, Screen.width * 0.2f, Screen.height * 0.15f),KARCAS)) {
				buy_window = 5;
			}
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.15f),MIG)) {
				buy_window = 6;
			}
			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.15f),Okras)) {
				buy_window = 7;
			}
			// Prompt 1 works on the speed keys. Each prompt below repeats the same steps: read the
			// current stat into SET_SPEED, compare Money with cena, then show either the Да/Нет
			// box or the insufficient-funds message.
			if (buy_window == 1) {
				if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_ford_speed");
				}	if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_BMV_speed");
				}
				
				// Example: Money 1000, cena 300, selectedPlayer 1 and Robot_ford_speed never
				// written. GetInt returns 0 for that key, so Да stores speed 0 + 5 = 5 and Money
				// 700.
				if (PlayerPrefs.GetInt ("Money") >= cena) {
					GUI.Box (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.25f), "Купить?");

					// GUI.Button is true only on the pass that handles the click, so one press
					// buys once. Because buy_window stays at 1, each further press of Да buys
					// again for as long as Money still covers cena.
					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Да")) {
						if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
							PlayerPrefs.SetInt ("Robot_ford_speed", PlayerPrefs.GetInt ("Robot_ford_speed") + 5);
						}
						if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
							PlayerPrefs.SetInt ("Robot_BMV_speed", PlayerPrefs.GetInt ("Robot_BMV_speed") + 5);
						}
	
						// The money is taken for any selected vehicle, while a stat is raised only
						// when selectedPlayer is 1 or 2.
						PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - cena);
					}
					// Нет closes the whole shop rather than just the prompt but leaves buy_window
					// set, so the next Player press shows the same prompt again.
					if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Нет")) {
						PlayerMode = false;
						_window = 0;
					}
				} else {
					// With too little money only a message is drawn, and it has no button of its
					// own; it goes away when another category button is pressed or the shop is
					// closed with Player.
					GUI.Box (new Rect (Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty);
					GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.52f, Screen.width * 0.45f, Screen.height * 0.45f), "Недостаточно средств!");
				}
			}
			// Prompt 2 works on the acceleration keys in the same way as prompt 1.
			if (buy_window == 2) {
				if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_ford_acceleration");
				}
				if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_BMV_acceleration");
				}
				if (PlayerPrefs.GetInt ("Money") >= cena) {
					GUI.Box (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.25f), "Купить?");

					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Да")) {
						if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
							
							PlayerPrefs.SetInt ("Robot_ford_acceleration", PlayerPrefs.GetInt ("Robot_ford_acceleration") + 5);
						
						}
						if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
							PlayerPrefs.SetInt ("Robot_BMV_acceleration", PlayerPrefs.GetInt ("Robot_BMV_acceleration") + 5);
						}
			
						PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - cena);
					}
					if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Нет")) {
						PlayerMode = false;
						_window = 0;
					}
				} else {
					GUI.Box (new Rect (Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty);
					GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.52f, Screen.width * 0.45f, Screen.height * 0.45f), "Недостаточно средств!");
				}
			}
			// Prompt 3 works on the keys ending in Brakes, in the same way as prompt 1.
			if (buy_window == 3) {
				if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_ford_Brakes");
				}
				if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_BMV_Brakes");
				}
				
				if (PlayerPrefs.GetInt ("Money") >= cena) {
					GUI.Box (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.25f), "Купить?");

					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Да")) {
						if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
							
							PlayerPrefs.SetInt ("Robot_ford_Brakes", PlayerPrefs.GetInt ("Robot_ford_Brakes") + 5);
						}
						if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
							PlayerPrefs.SetInt ("Robot_BMV_Brakes", PlayerPrefs.GetInt ("Robot_BMV_Brakes") + 5);
						}
				
						PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - cena);
					}
					if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Нет")) {
						PlayerMode = false;
						_window = 0;
					}
				} else {
					GUI.Box (new Rect (Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty);
					GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.52f, Screen.width * 0.45f, Screen.height * 0.45f), "Недостаточно средств!");
				}
			}
			// Prompt 4 (suspension) raises the handling keys, prompt 5 (frame) the armor keys.
			if (buy_window == 4) {
				if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_ford_handling");
				}
				if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_BMV_handling");
				}
				if (PlayerPrefs.GetInt ("Money") >= cena) {
					GUI.Box (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.25f), "Купить?");

					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Да")) {
						if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
							
							PlayerPrefs.SetInt ("Robot_ford_handling", PlayerPrefs.GetInt ("Robot_ford_handling") + 5);
						}
						if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
							PlayerPrefs.SetInt ("Robot_BMV_handling", PlayerPrefs.GetInt ("Robot_BMV_handling") + 5);
						}
					
						PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - cena);
					}
					if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Нет")) {
						PlayerMode = false;
						_window = 0;
					}
				} else {
					GUI.Box (new Rect (Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty);
					GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.52f, Screen.width * 0.45f, Screen.height * 0.45f), "Недостаточно средств!");
				}
			}
			
			if (buy_window == 5) {
				if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_ford_armor");
				}
				if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
					SET_SPEED = PlayerPrefs.GetInt ("Robot_BMV_armor");
				}
				
				if (PlayerPrefs.GetInt ("Money") >= cena) {
					GUI.Box (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.25f), "Купить?");

					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Да")) {
						if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
							
							PlayerPrefs.SetInt ("Robot_ford_armor", PlayerPrefs.GetInt ("Robot_ford_armor") + 5);
						}
						if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
							PlayerPrefs.SetInt ("Robot_BMV_armor", PlayerPrefs.GetInt ("Robot_BMV_armor") + 5);
						}
				
						PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - cena);
					}
					if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.12f), "Нет")) {
						PlayerMode = false;
						_window = 0;
					}
				} else {
					GUI.Box (new Rect (Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.4f, Screen.height * 0.2f), string.Empty);
					GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.52f, Screen.width * 0.45f, Screen.height * 0.45f), "Недостаточно средств!");
				}
			}


		
		}
		// Four labels echo the saved selections, and a 3-by-4 grid of buttons overwrites them.
		// Columns start at 15, 25 and 35 percent of the width and rows at 15, 25, 35 and 45
		// percent of the height, with each cell 10 percent wide and tall, so the buttons touch
		// without overlapping.
		if (_window == 2) {
			// A key that was never written shows as N0, because GetInt returns 0 for it.
			GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.15f, Screen.width * 0.45f, Screen.height * 0.45f), "WEAPON   N" + PlayerPrefs.GetInt ("selectedWeapon"));
			GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.25f, Screen.width * 0.45f, Screen.height * 0.45f), "pistol   N" + PlayerPrefs.GetInt ("selectedpistol"));
			GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.35f, Screen.width * 0.45f, Screen.height * 0.45f), "sword   N" + PlayerPrefs.GetInt ("selectedsword"));
			GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.45f), "shield   N" + PlayerPrefs.GetInt ("selectedshield"));
			
			// Each button writes its index directly, at no cost, and the label above shows the new
			// value on the next pass.
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.1f), "Weapon 1")) {
				PlayerPrefs.SetInt ("selectedWeapon", 1);
			}
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.1f), "Weapon 2")) {
				PlayerPrefs.SetInt ("selectedWeapon", 2);
			}
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.1f), "Weapon 3")) {
				PlayerPrefs.SetInt ("selectedWeapon", 3);
			}
			
			
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.height * 0.1f), "pistol 1")) {
				PlayerPrefs.SetInt ("selectedpistol", 1);
			}
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.height * 0.1f), "pistol 2")) {
				PlayerPrefs.SetInt ("selectedpistol", 2);
			}
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.height * 0.1f), "pistol 3")) {
				PlayerPrefs.SetInt ("selectedpistol", 3);
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.height * 0.1f), "sword 1")) {
				PlayerPrefs.SetInt ("selectedsword", 1);
			}
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.height * 0.1f), "sword 2")) {
				PlayerPrefs.SetInt ("selectedsword", 2);
			}
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.height * 0.1f), "sword 3")) {
				PlayerPrefs.SetInt ("selectedsword", 3);
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.1f), "shield 1")) {
				PlayerPrefs.SetInt ("selectedshield", 1);
			}
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.1f), "shield 2")) {
				PlayerPrefs.SetInt ("selectedshield", 2);
			}
			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.1f), "shield 3")) {
				PlayerPrefs.SetInt ("selectedshield", 3);
			}
		}
	}
	/// <summary>
	/// Toggles the equipment panel. Opening it replaces the shop and clears PlayerMode, so the next
	/// Player press opens the shop again.
	/// </summary>
	private void EquipmentButtonToggle(){
		// Closing records 2 in selected. Pressing Equipment while the shop is open switches
		// straight to the equipment panel, because riflesMode is false then.
		if (riflesMode) {
			riflesMode = false;
			_window = 0;
			selected = 2;
			chColor = false;
		} else {
			riflesMode = true;
			PlayerMode = false;
			_window = 2;		
			chColor = false;

		}
	}
	
	/// <summary>
	/// Toggles the upgrade shop. Closing sets selected to 1, and opening clears riflesMode so that
	/// the next Equipment press opens its panel. Pressing Player while the equipment panel is up
	/// switches straight to the shop, because PlayerMode is false then.
	/// </summary>
	private void PlayerButtonToggle(){
		if (PlayerMode) {
			PlayerMode = false;
			_window = 0;
			selected = 1;
			chColor = false;
		} else {
			PlayerMode = true;
			riflesMode = false;
			_window = 1;		
			chColor = false;

		}
	}
	public GameObject[] target;
	void Update ()
	{

	}
	
}
