using UnityEngine;

public class VidoePlayback : MonoBehaviour {

}
