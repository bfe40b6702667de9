/*
 * Each frame gives the renderer matcheck when x is at most -8, otherwise mategg.
 */
using UnityEngine;

public class ChangeEgg : MonoBehaviour {

    public Material mategg;
    public Material matcheck;

	void Start () {
	
	}

	void Update () {

        if (transform.position.x <= -8f)
        {
            this.renderer.material = matcheck;
        }
        else
        {
            this.renderer.material = mategg;
        }
	}
}
