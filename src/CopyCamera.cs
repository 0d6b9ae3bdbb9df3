using UnityEngine;

public class CopyCamera : MonoBehaviour {

    public Camera cam;

	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update ()
    {
        Vector3 transformPos = cam.transform.position;
        transformPos.x = transform.position.x;

        // CopyFrom also overwrites the viewport rect and the transform, so this camera's own
        // screen area is saved and restored, and its position with its own x is set after it.
        Rect rect = GetComponent<Camera>().rect;
        GetComponent<Camera>().CopyFrom(cam);
        GetComponent<Camera>().rect = rect;
        transform.position = transformPos;
	}
}
