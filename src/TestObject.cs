using UnityEngine;

public class TestObject : MonoBehaviour {
    Camera CameraToGet;
	// Use this for initialization
	void Start () {
        CameraToGet = GameObject.FindWithTag("MainCamera").camera;
    }
	
	// Update is called once per frame
	void Update () {
        // A click on this object, as seen by the main camera, removes it.
        if (Utility.isClicked_2D_CustomCamera(collider2D, CameraToGet))
        {
            Destroy(gameObject);
        }
	}
}
