/*
 * Plays the Sound clip once on start at volume 50.
 */
using UnityEngine;

public class FinalCh : MonoBehaviour {
    public AudioClip Sound;
	void Start () {

        AudioSource.PlayClipAtPoint(Sound, transform.position, 50f);
	
	}


	void Update () {
	
	}
}
