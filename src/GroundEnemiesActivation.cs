using UnityEngine;

public class GroundEnemiesActivation : MonoBehaviour {

	// -1 until a ground enemy of that wave is activated.
	public static int GroundEnemiesIndex = -1;
	public static int GroundEnemiesIndexwave2 = -1;
}
