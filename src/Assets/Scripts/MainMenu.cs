/*
 * Forces landscape-right orientation on start and draws two textured buttons offset from screen
 * centre: the right one loads Level1 and the left one quits.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public GUIStyle btnStyle;
    public GUIStyle boxStyle;
    public Texture playTexture;
    public Texture exitTexture;
    public Texture MenuTexture;
	void Start () {

        Screen.orientation = ScreenOrientation.LandscapeRight;
	}


	void Update () {
	
	}

    void OnGUI()
    {
        // On a 1920 by 1080 screen this rect starts at (1310, 690).
        if (GUI.Button(new Rect(Screen.width / 2 + 350, Screen.height / 2 + 150, 250, 200), playTexture, btnStyle))
            Application.LoadLevel("Level1");

        if (GUI.Button(new Rect(Screen.width /2 - 400, Screen.height /2 + 150, 250, 200), exitTexture, btnStyle))
            Application.Quit();
    }
}
