using UnityEngine;

public class MoviePlay : MonoBehaviour {

}
