/*
 * Fills this object's child UILabels with the names that ActiveObejcts picked, once for each
 * request set through AppCount.LoadObjectToList. Child label x gets list entry x with underscores
 * turned into spaces. The child of the same name under the scene object "ActoveObjects" gets
 * activeinlistcount and ActiveInScroller set to 1. The flag is then cleared, so the work runs once
 * for each request.
 */
using UnityEngine;

public class ActiveobjectListCont : MonoBehaviour {
    public static int CounterCheck;
	Vector3 LastPos;
    public bool PlayHint;
    /// <summary>
    /// Sets the size of ActiveObejcts.ObjectOnList in Start, 10 by default.
    /// </summary>
    public static int LimitofObjectToShow = 10;
    public GameObject SampleObject;

    // Use this for initialization
    void Start () {
        CounterCheck = 0;
        ActiveObejcts.ObjectOnList = new string[LimitofObjectToShow];
    }
	
	// Update is called once per frame
	void Update () {
        if (AppCount.LoadObjectToList) {
            int childcount = gameObject.transform.childCount;
            if (CounterCheck < ActiveObejcts.ObjectOnListGlobal.Length)
            {
                // The bound is this object's child count, so ObjectOnListGlobal needs at least as
                // many entries as there are labels. For example, "Red_Key" is shown as "Red Key".
                for (int x = 0; x < childcount; x++)
                {
                    string LabelText = ActiveObejcts.ObjectOnListGlobal[x].Replace("_", " ");
                    GameObject parentactive = GameObject.Find("ActoveObjects");
                    for (int g = parentactive.transform.childCount,z = 0; z < g; z++)
                    {
                        if (parentactive.transform.GetChild(z).gameObject.name == ActiveObejcts.ObjectOnListGlobal[x])
                        {
                            parentactive.transform.GetChild(z).gameObject.GetComponent<TouchObject>().activeinlistcount = 1;
                        }
                    }
                    gameObject.transform.GetChild(x).gameObject.GetComponent<UILabel>().text = LabelText;
                    activateobjects(ActiveObejcts.ObjectOnListGlobal[x]);
                    // Counts the labels filled. Once it reaches the list length, later requests
                    // are ignored until Start sets it back to 0.
                    CounterCheck++;
                }

                AppCount.LoadObjectToList = false;
            }
        }
    }
    public static void activateobjects(string objectname)
    {
        GameObject parent = GameObject.Find("ActoveObjects");
        for (int x = parent.transform.childCount,i = 0; i < x; i++)
        {
            if (objectname == parent.transform.GetChild(i).gameObject.name)
            {
                parent.transform.GetChild(i).gameObject.GetComponent<TouchObject>().ActiveInScroller = 1;
            }
        }
    }
}
