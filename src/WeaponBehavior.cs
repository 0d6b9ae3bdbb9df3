using UnityEngine;

public class WeaponBehavior : MonoBehaviour {

	public bool haveWeapon;
	// Bullets loaded, and bullets in reserve.
	public int bulletsLeft;
	public int ammo;
	// Enemies killed in this mission. GamePlayManager compares it with the level's kill target.
	public static int enemiesKillCounter;

	/// <summary>
	/// The fire button. Spends one loaded bullet and shoots along the main camera's view; the shot
	/// that brings an enemy's health to zero counts as a kill.
	/// </summary>
	public void Fire()
	{
		if (InputControl.lockControls || bulletsLeft <= 0)
			return;
		bulletsLeft--;

		RaycastHit hit;
		Transform view = Camera.main.transform;
		if (Physics.Raycast(view.position, view.forward, out hit))
		{
			EnemiesDeath enemy = hit.collider.GetComponent<EnemiesDeath>();
			if (enemy != null && enemy.enemyhealth > 0)
			{
				enemy.applyDamage(1);
				if (enemy.enemyhealth <= 0)
				{
					enemiesKillCounter++;
					// The HUD counts the enemies left down from the level's total.
					GamePlayManager.NoOfEnemiesKilled--;
				}
			}
		}
	}
}
