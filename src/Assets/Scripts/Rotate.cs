/*
 * Turns the object about local y at -5 degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	void Start () {
	
	}

	void Update () {
        transform.Rotate(0f, -5f*Time.deltaTime, 0f);
	
	}
}
