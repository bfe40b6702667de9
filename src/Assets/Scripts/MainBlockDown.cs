/*
 * Moves the object along its local x at one unit per second.
 */
using UnityEngine;

public class MainBlockDown : MonoBehaviour {

	void Start () {
	
	}


	void Update () {

        transform.Translate(Time.deltaTime, 0f, 0f);
	
	}
}
