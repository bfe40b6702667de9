/*
 * Moves the object along its local down axis at one unit per second, lifting it 25 units at y -5.
 */
using UnityEngine;

public class BlockDown : MonoBehaviour {
    Vector3 direction = Vector3.down;

	void Start () {
	
	}

	void Update () {

        transform.Translate(direction * Time.deltaTime);
        if (transform.position.y <= -5f)
        {
            Debug.Log("create");
            transform.Translate(0f,25f, 0f);
        }
	
	}
}
