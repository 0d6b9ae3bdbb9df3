/*
 * Sets an enemy's starting health from the player's weapon index, lowers it through applyDamage,
 * and once health reaches zero disables its AI, physics and collider, plays the fall animation and
 * destroys it after 2.2 seconds.
 */
using UnityEngine;

public class EnemiesDeath : MonoBehaviour {

    public PlayerWeapons pw;
    public int enemyhealth = 3;


    // Use this for initialization
    void Start ()
    {
        // Weapon indexes not listed here keep the health set in the field or inspector.
        if (pw.currentWeapon == 6 || pw.currentWeapon == 5 || pw.currentWeapon == 3 || pw.currentWeapon == 4)
        {
            enemyhealth = 2;
        }
        else if (pw.currentWeapon == 2)
        {
            enemyhealth = 3;
        }
        else if(pw.currentWeapon == 8)
        {
            enemyhealth = 1;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {

        // Health is an int, so this means zero or below.
        if (enemyhealth <= 0.5f)
        {
            GetComponent<EnemyAI>().enabled = false;
            GetComponent<EnemyAI>().CancelInvoke("EnemyRaycasting");
            GetComponent<AnimationController>().UpdateAnimation(AnimationType.Fall);
            GetComponent<EnemyAI>().localSpeed = 0;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<CapsuleCollider>().enabled = false;
            Destroy(gameObject, 2.20f);
        }
	}

    public void applyDamage(int damage)
    {
        // One hit can overshoot: 1 health minus 3 damage gives -2.
        if(enemyhealth > 0)
            enemyhealth = enemyhealth - damage;
    }
}
