using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {

	public GameObject Fate;
	public GameObject HG;
	
	// Use this for initialization
	void Start () {
	
		Fate.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine(loadnext());
	}
	
	IEnumerator loadnext()
	{
		yield return new WaitForSeconds(2f);
		
		Fate.SetActive(false);
		HG.SetActive(true);
		
		yield return new WaitForSeconds(2f);
		
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
