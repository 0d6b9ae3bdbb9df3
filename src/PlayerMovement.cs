using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	// Cleared while EnemyPatrol hands the view to CamMovement.
	public static bool isCamMove;
	public static bool isEnemyScndWave;
	// Set while the reload prompt shows.
	public static bool isReloadGunText;
}
