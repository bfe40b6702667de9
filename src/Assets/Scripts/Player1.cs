/*
 * Holds one Inspector material slot, MatR; its Start and Update do nothing.
 */
using UnityEngine;

public class Player1 : MonoBehaviour {
    public Material MatR;

	void Start () {
	
	}

	void Update () {
	
	}
}
