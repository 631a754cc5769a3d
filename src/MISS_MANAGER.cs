/*
 * Shows or hides mission_obj once at scene start by matching inspector numbers against the saved
 * ROUND, Mission and N_Mission values.
 */
using UnityEngine;

public class MISS_MANAGER : MonoBehaviour {
	public int N_ROUND;
	public int N_mission;
	public GameObject mission_obj;
	void Start () 
	{
		if (N_ROUND == PlayerPrefs.GetInt("ROUND") && PlayerPrefs.GetInt("Mission")>0 && N_mission==PlayerPrefs.GetInt("N_Mission")) 
		{mission_obj.SetActive (true);}     
		else {mission_obj.SetActive (false);}
	}
}
/// <summary>
/// A simpler variant that only requires the saved Mission value to equal mission.
/// </summary>
public class MISS_MANAGER_1 : MonoBehaviour {

	public int mission;
	public GameObject mission_obj;
	void Start () 
	{
		if (mission == PlayerPrefs.GetInt("Mission")) 
		{mission_obj.SetActive (true);}     
		else {mission_obj.SetActive (false);}
	}
}
