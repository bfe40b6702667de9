/*
 * Drifts the object along local -y at 0.1 units per second.
 */
using UnityEngine;

public class MoveGround : MonoBehaviour {

    Vector3 Direction = Vector3.down;
	void Start () {
	
	}

	void Update () {

        transform.Translate(Direction * 0.1f * Time.deltaTime);
	}
}
