using UnityEngine;

public class closeparent : MonoBehaviour {
    public Camera UiCam;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        // A click hides the parent, and this object with it.
        if (Utility.isClicked_2D_CustomCamera(collider2D, UiCam))
        {
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }
}
