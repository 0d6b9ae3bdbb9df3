/*
 * Moves the enemy back and forth between two cover points and shoots at the player while it waits
 * at each one. It runs toward point 1 until it is within hideDistance, freezes and attacks for 5
 * s, then runs to point 2, attacks again, and after 5 s clears both flags so the cycle repeats.
 * Update reads the two position flags, and the invoked callbacks set or clear them. The first
 * Attack call starts a repeating raycast toward the main camera, which applies damage based on the
 * level.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

public int enemyActDist;
public int enemyAttackDist;
public Transform Player;
public float localSpeed;
public AnimationController anim;
public GameObject muzzelFlash;
public GameObject muzzelFlashPosition;
public Transform EnemyTargetPoint1;
public Transform EnemyTargetPoint2;
public bool isHidePosEnemy;
public float hideDistance;
private bool isAttackAnimationStart;
public Transform Enemy;
private bool isEnemyTargetFrstpos;
private bool isEnemyTargetScndpos;
private float nextFire;
private float fireRate = 0.3f;
public AudioClip enemyFireSnd;
		
void Start ()
{
		anim = GetComponent <AnimationController>();
}
	
void Update () 
{	
		// At zero or below health, the flash object is hidden and destroyed and the body is frozen
		// in place.
		if(GetComponent<EnemiesDeath>().enemyhealth <= 0)
		{
			muzzelFlash.SetActive(false);
			Destroy(muzzelFlash,0);
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		}
		
		// Phase 1 moves the enemy 5 units per second toward point 1. Once the point is reached,
		// isEnemyTargetFrstpos stays true, so the enemy does not start running again if it drifts
		// back past the threshold.
		if(Vector3.Distance(Enemy.position,EnemyTargetPoint1.position) > hideDistance && isEnemyTargetFrstpos == false)
				{					
										Enemy.LookAt(EnemyTargetPoint1);
										anim.UpdateAnimation(AnimationType.Run);
										Vector3 fwd = Enemy.forward;
										GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + fwd * Time.deltaTime * 5f);
										muzzelFlash.SetActive(false);
				}
				else 
				{
				isEnemyTargetFrstpos = true;
					// The IsInvoking check stops each frame from queuing another timer, so
					// scndtargetpoint fires only once, 5 s after the enemy arrives.
					if(isEnemyTargetScndpos == false)
					{
									Attack();
									GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
									GetComponent<Rigidbody>().isKinematic = true;
									if(!IsInvoking("scndtargetpoint"))
										Invoke("scndtargetpoint",5);
					}
					else
					{
						// Phase 2 mirrors phase 1 for point 2. On arrival it schedules
						// frsttargetpoint, which sends the enemy back to point 1.
						if(Vector3.Distance(Enemy.position,EnemyTargetPoint2.position) > hideDistance)
						{					
										Enemy.LookAt(EnemyTargetPoint2);
										anim.UpdateAnimation(AnimationType.Run);
										Vector3 fwd = Enemy.forward;
										GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + fwd * Time.deltaTime * 5f);
										muzzelFlash.SetActive(false);
						}
							else 
							{
											GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
											GetComponent<Rigidbody>().isKinematic = true;
											Attack();
											if(!IsInvoking("frsttargetpoint"))
												Invoke("frsttargetpoint",5);
							}
					}
				}
}

/// <summary>
/// Clearing both flags restarts the cycle at point 1. Releasing the constraints and kinematic mode
/// lets MovePosition move the body again.
/// </summary>
void frsttargetpoint()
{
isEnemyTargetFrstpos = false;
isEnemyTargetScndpos = false;
GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
GetComponent<Rigidbody>().isKinematic = false;
}

/// <summary>
/// isEnemyTargetFrstpos stays true, so Update takes the branch that heads to point 2.
/// </summary>
void scndtargetpoint()
{
isEnemyTargetScndpos = true;
GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
GetComponent<Rigidbody>().isKinematic = false;
}

void Attack()
{
		anim.UpdateAnimation(AnimationType.Shoot);
	
		// Slerp turns the enemy toward the player at about 9 per second. Pitch and roll are then
		// zeroed so the enemy only turns on the y axis.
		Enemy.rotation = Quaternion.Slerp(Enemy.rotation,
                          Quaternion.LookRotation(Player.position - Enemy.position), Time.deltaTime * 9.0f);
		Enemy.eulerAngles = new Vector3(0,Enemy.eulerAngles.y,0);
			
		// The flash shows for a single frame each time 0.3 s has passed. For example, a shot at
		// t=1.0 sets nextFire to 1.3, and the flash stays hidden until then.
		if (Time.time > nextFire  ) 
		{
			muzzelFlash.SetActive(true);
			nextFire = Time.time + fireRate;
		}
		else
		{
			muzzelFlash.SetActive(false);
		}
		if(isAttackAnimationStart == false)
		{
				// Starts only once per enemy. After that a ray is cast every 0.5 s, even while the
				// enemy runs, until EnemiesDeath cancels it when the enemy dies.
				InvokeRepeating("EnemyRaycasting",0,0.5f);
				isAttackAnimationStart = true;
		}
		
}

void EnemyRaycasting()
{
	    // The ray aims 0.25 units below the camera. The sound plays on any hit, whatever the
	    // collider, unless the store is open or soundstatus is not 1.
	    Vector3 offset = new Vector3(0,0.25f,0);
		Vector3 relativePos = Camera.main.transform.position - muzzelFlashPosition.transform.position;
		
		RaycastHit hit;
        if(Physics.Raycast(muzzelFlashPosition.transform.position,(relativePos - offset) ,out hit))
        {
				if(GamePlayManager.isStore == false && PlayerPrefs.GetInt("soundstatus") == 1)
				{
						GetComponent<AudioSource>().PlayOneShot(enemyFireSnd, 2f);
				}
		        Debug.DrawLine (muzzelFlashPosition.transform.position,hit.point, Color.red);
		        print(""+hit.collider.tag);
				
				 if(hit.collider.tag == "Player" && GamePlayManager.isStore == false)
				{
				 		// Damage per ray is 2, 2.2, 2.3, 0.75 and 1 for levels 1 to 5, and 2.2 for
				 		// any other level. With a ray every 0.5 s, level 1 deals 4 per second.
				 		if(MenuController.CurrentLevel == 1)
						{
						hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(2);
						}
						else if(MenuController.CurrentLevel == 2)
						{
						hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(2.2f);
						}
						else if(MenuController.CurrentLevel == 3)
						{
						hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(2.3f);
						}
						else if(MenuController.CurrentLevel == 4)
						{
						hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(0.75f);
						}
						else if(MenuController.CurrentLevel == 5)
						{
						hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(1);
						}
						else
						{
						hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(2.2f);
						}
				}
				
        }
}


}
