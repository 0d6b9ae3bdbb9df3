/*
 * Each frame on Android, unless controls are locked, copies the joystick's axes into inputControl,
 * inverting the horizontal axis.
 */
using UnityEngine;

public class JoystickControlsNew : MonoBehaviour
{
	public CNAbstractController MovementJoystick;
	public InputControl inputControl;
	

	void Start ()
	{
	
	}

	void Update ()
	{
		if (Application.platform == RuntimePlatform.Android && !InputControl.lockControls)
		{
			inputControl.moveX = -MovementJoystick.GetAxis("Horizontal");
			inputControl.moveY = MovementJoystick.GetAxis("Vertical");
		}
	}
}
