using UnityEngine;

public class FPSPlayer : MonoBehaviour {

	// A full health bar is 1000 hit points.
	public float hitPoints = 1000;

	public void ApplyDamage(float damage)
	{
		hitPoints = hitPoints - damage;
	}
}
