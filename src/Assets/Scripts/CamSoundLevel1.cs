/*
 * Plays the Sound clip once at startup, at volume 0.2.
 */
using UnityEngine;

public class CamSoundLevel1 : MonoBehaviour {

    public AudioClip Sound;

	void Start () {

        AudioSource.PlayClipAtPoint(Sound, transform.position, 0.2f);
	
	}

	void Update () {
	
	}
}
