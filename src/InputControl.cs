using UnityEngine;

public class InputControl : MonoBehaviour {

	// Set while a panel, the store or the end of a mission holds the player's input.
	public static bool lockControls;
	// The movement the joystick asks for.
	public float moveX;
	public float moveY;
}
