using UnityEngine;

public class multiRez : MonoBehaviour {
	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
		// Forces a 16:9 camera aspect whatever the screen's shape.
		gameObject.GetComponent<Camera>().aspect = 16/9F;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
