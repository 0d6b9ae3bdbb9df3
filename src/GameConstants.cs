/*
 * Holds the kill targets for mission levels one to six as static fields, read without any
 * instance; Start and Update do nothing.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {

	public static int TARGET_KILLS_MISSION_LEVEL_1 = 12;
	public static int TARGET_KILLS_MISSION_LEVEL_2 = 15;
	public static int TARGET_KILLS_MISSION_LEVEL_3 = 20;
	public static int TARGET_KILLS_MISSION_LEVEL_4 = 22;
	public static int TARGET_KILLS_MISSION_LEVEL_5 = 30;
	public static int TARGET_KILLS_MISSION_LEVEL_6 = 35;

    void Start () {
	
	}
	
	void Update () {
	
	}
}
