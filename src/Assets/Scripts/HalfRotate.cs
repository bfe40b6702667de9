/*
 * Swings the object back and forth about its local z axis, reversing when the wrapped z angle
 * passes 80 or -200 degrees.
 */
using UnityEngine;

public class HalfRotate : MonoBehaviour {

    bool direction;
	void Start () {
	
	}

	void Update () {

        // Starts false, so the first swing turns about -z.
        if (direction)
        {
            transform.RotateAroundLocal(new Vector3(0, 0, 1), 0.5f * Time.deltaTime);
            // the angle about z, read in [-270, 90)
            if ((transform.eulerAngles.z + 270) % 360 - 270 >= 80)
                direction = false;
          
        }
        else
        {
            transform.RotateAroundLocal(new Vector3(0, 0, -1), 0.5f * Time.deltaTime);
            if ((transform.eulerAngles.z + 270) % 360 - 270 <= -200)
                direction = true;
        }
	}
}
