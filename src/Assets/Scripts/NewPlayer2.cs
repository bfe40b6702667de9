/*
 * A MonoBehaviour whose Update hook takes no action each frame.
 */
using UnityEngine;

public class NewPlayer2 : MonoBehaviour {
    void Update()
    {
        
    }
}
