/*
 * Each frame, eases this object's rotation toward one of two points, choosing the second whenever
 * the EnemyPatrol component on the same object reports isCamSecondPoint.
 */
using UnityEngine;

public class CamMovement : MonoBehaviour {

    /// <summary>
    /// Needs at least two entries, since indexes 0 and 1 are read.
    /// </summary>
    public Transform[] camMovementPts;
    bool issecondpt = false;
    bool isthrdpt = false;
    bool isfrstpt = false;

    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        if (!GetComponent<EnemyPatrol>().isCamSecondPoint)
        {
            Vector3 changeDir = (camMovementPts[0].transform.position - this.transform.position);
            // Lerp with 0.1 covers a tenth of the remaining angle per frame, so the turn slows as
            // it nears the target and depends on frame rate.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(changeDir), 0.1f);
        }
        else 
        {
            Vector3 changeDir = (camMovementPts[1].transform.position - this.transform.position);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(changeDir), 0.1f);
        }
        
	}

}
