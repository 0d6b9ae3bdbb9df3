// Stand-in for the on-screen joystick plug-in's controller: GetAxis reads the host's input axis of
// that name (the example's `axis NAME V`).
using UnityEngine;

public class CNAbstractController : MonoBehaviour
{
	public float GetAxis(string axisName)
	{
		return Input.GetAxis(axisName);
	}
}
