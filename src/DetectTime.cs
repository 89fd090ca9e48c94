using UnityEngine;
using System.Collections;

public class DetectTime : MonoBehaviour {
    public float detect_time;
    public bool change;
    public bool change1;
    // Use this for initialization
    void Start () {
	
	}
	// Update is called once per frame
	void Update () {
        // Setting change shows "- " and the time, then starts the 2 s reset.
        if (change){
            gameObject.GetComponent<TextMesh>().text = "- " + detect_time.ToString();
            change1 = true;
            change = false;
        }
        if (change1)
        {
            // A new change restarts the 2 s reset, so an older one can't blank it early.
            StopAllCoroutines();
            StartCoroutine(reset());
            change1 = false;
        }
    }
    /// <summary>
    /// After 2 s the text is blanked and the time is zeroed.
    /// </summary>
    IEnumerator reset()
    {
        yield return new WaitForSeconds(2);
        gameObject.GetComponent<TextMesh>().text = " ";
        detect_time = 0;
    }
}
