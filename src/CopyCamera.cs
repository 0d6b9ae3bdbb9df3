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

        transform.position = transformPos;
        // CopyFrom also overwrites the viewport rect, so this camera's own screen area is saved
        // and restored.
        Rect rect = GetComponent<Camera>().rect;
        GetComponent<Camera>().CopyFrom(cam);
        GetComponent<Camera>().rect = rect;
	}
}
