/*
 * Marks every child of this object as shown in the scroller with a score of 10, and gives each one
 * an AudioSource that does not play on awake. It then shuffles the child names into ActiveObjects
 * and the static ObjectOnListGlobal, flagging each picked child as active in game. At the end it
 * sets ItemLeft.counter to the list length and raises ItemLeft.CheckUpdated and
 * AppCount.LoadObjectToList, which ActiveobjectListCont reads on its next Update.
 */
using UnityEngine;

public class ActiveObejcts : MonoBehaviour {
    public string[] TotalObjects;
    public string[] ActiveObjects;
    public static string[] ObjectOnList;
	public static string[] ObjectOnListGlobal;
    // Use this for initialization
    void Start () {
        int Childcount = gameObject.transform.childCount;
        TotalObjects = new string[Childcount];
        for (int g = 0; g < Childcount; g++)
        {
            gameObject.transform.GetChild(g).gameObject.GetComponent<TouchObject>().ActiveInScroller = 1;
            gameObject.transform.GetChild(g).gameObject.GetComponent<TouchObject>().Score = 10;
            gameObject.transform.GetChild(g).gameObject.AddComponent<AudioSource>();
            gameObject.transform.GetChild(g).gameObject.GetComponent<AudioSource>().playOnAwake = false;
            TotalObjects[g] = gameObject.transform.GetChild(g).gameObject.name;
        }
        ActiveObjects = new string[Childcount];
		ObjectOnListGlobal = new string[Childcount];
        // Each slot gets a random name not yet listed, and x-- repeats the slot on a repeat pick.
        // With children A, B and C, picks of B, B, C, A fill the slots as B, C, A.
        for (int x = 0; x < Childcount; x++)
        {
            string PickedName = TotalObjects[Random.Range(0, TotalObjects.Length)];
            if (IsListed(PickedName) == false)
            {
                ActiveObjects[x] = PickedName;
				ObjectOnListGlobal[x] = PickedName;
                ActiveObjectToPlay(PickedName);
            }
            else
            {
                x--;
            }
        }
		ItemLeft.counter = ObjectOnListGlobal.Length;
		ItemLeft.CheckUpdated = true;
        AppCount.LoadObjectToList = true;
    }
    /// <summary>
    /// Sets ActiveInGame to 1 on every child whose name equals objectname, not only the first
    /// match.
    /// </summary>
    void ActiveObjectToPlay(string objectname)
    {
        int Childcount = gameObject.transform.childCount;
        for (int i = 0; i < Childcount; i++)
        {
            if (gameObject.transform.GetChild(i).gameObject.name == objectname)
            {
                gameObject.transform.GetChild(i).gameObject.GetComponent<TouchObject>().ActiveInGame = 1;
            }
        }
    }
    /// <summary>
    /// Scans every slot, including ones not yet filled, and returns true if any of them equals
    /// objectname.
    /// </summary>
    bool IsListed(string objectname)
    {
        bool setValue = false;
        for (int x = 0; x < ActiveObjects.Length; x++)
        {
            if (ActiveObjects[x] == objectname)
            {
                setValue = true;
            }
        }
        return setValue;
    }
	// Update is called once per frame
	void Update () {

	}
}
