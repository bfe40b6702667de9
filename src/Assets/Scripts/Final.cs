/*
 * Plays the Dragon clip once on start at volume 50.
 */
using UnityEngine;

public class Final : MonoBehaviour {

    public AudioClip Dragon;
	void Start () {
        AudioSource.PlayClipAtPoint(Dragon, transform.position, 50f);
	}

	void Update () {
	
	}
}
