using UnityEngine;

public class EnemiesScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Rises 1.5 local units per frame, so speed follows frame rate.
        transform.Translate(Vector3.up*1.5f);
	}
}
