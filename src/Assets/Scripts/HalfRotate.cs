using UnityEngine;

public class HalfRotate : MonoBehaviour {

    bool direction;
	void Start () {
	
	}

	void Update () {

        if (direction)
        {
            transform.RotateAroundLocal(new Vector3(0, 0, 1), 0.5f * Time.deltaTime);
            if (transform.rotation.x == 80)
                direction = false;
          
        }
        else
        {
            transform.RotateAroundLocal(new Vector3(0, 0, -1), 0.5f * Time.deltaTime);
            if (transform.rotation.x == -200)
                direction = true;
        }
	}
}
