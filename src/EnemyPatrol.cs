/*
 * Turns the object to face its current waypoint and, on arrival outside levels 3 and 4, hands
 * control to CamMovement for one second before advancing. Update detects arrival; nextpointmove,
 * scheduled by Invoke, restores patrol and the static PlayerMovement camera flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyPatrol : MonoBehaviour
{
	public bool patrol;
    public float waypointStayTime = 2f;
    public float patrolSpeed = 2f;
    public GameObject[] wayPoints;
    private int index;
    private float stopTime;
    public bool isCamSecondPoint;
    public bool mov = true;

	void Start()
	{
        stopTime = Time.time;
	}

    // Update is called once per frame
    public void Update()
    {
        if (wayPoints == null || wayPoints.Length == 0 || !wayPoints[index])
        {
            patrol = false;
            return;
        }

        if (Time.time > stopTime && patrol)
        {
            transform.LookAt(wayPoints[index].transform.position);

            // Height is ignored, because the object's own position takes the waypoint's y, so only
            // a horizontal distance under 0.5 counts as arrival.
            if (Vector3.Distance(wayPoints[index].transform.position, new Vector3(transform.position.x, wayPoints[index].transform.position.y, transform.position.z)) < 0.5f && mov)
            {
                if (MenuController.CurrentLevel != 3 && MenuController.CurrentLevel != 4)
                {
                    patrol = false;
                    PlayerMovement.isCamMove = false;
                    isCamSecondPoint = true;
                    GetComponent<CamMovement>().enabled = true;

                    Invoke("nextpointmove", 1f);
                    mov = false; 
                }
            }
        }
    }

    void nextpointmove()
    {
        patrol = true;
        PlayerMovement.isCamMove = true;
        isCamSecondPoint = false;
        GetComponent<CamMovement>().enabled = false;

        // The index wraps around, so with three waypoints index 2 returns to 0, and stopTime then
        // delays facing the next one.
        index = (index + 1) % wayPoints.Length;
        stopTime = Time.time + waypointStayTime;
    }
}
