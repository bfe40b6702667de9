/*
 * Slides the object along local -y at two units per second.
 */
using UnityEngine;

public class BlocksDown : MonoBehaviour {


	void Start () {
	
	}

	void Update () {

	
		transform.Translate (0f, -Time.deltaTime*2f, 0f);
	}
}
