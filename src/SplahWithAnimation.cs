using UnityEngine;

public class SplahWithAnimation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!gameObject.animation.isPlaying)
		{
			Application.LoadLevel(Application.loadedLevel+1);
		}
	 
	}  
}
