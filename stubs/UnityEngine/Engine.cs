// Stands in for the Unity engine: levels, time, input, the screen, GUI buttons, sound and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName;
        public static bool quitting;

        // the old level's objects are dropped; the host builds the new level's
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            GameObject.scene.Clear();
        }

        public static void Quit()
        {
            // Unity's Quit closes the player; this stub only sets a flag the host reads.
            quitting = true;
        }
    }

    public static class Time
    {
        // set by the host each frame
        public static float deltaTime;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public enum KeyCode { UpArrow, RightArrow, LeftArrow, W, A, D }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        // this frame's touch point, in GUI coordinates; null when there is none
        public static Vector2? touch;

        // the host gives the keys held in each frame
        public static void Hold(params KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !before.Contains(key);
        }
    }

    public enum ScreenOrientation { Portrait, LandscapeRight }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed here, whereas Unity reports the real display's size.
        /// </summary>
        public const int width = 1920, height = 1080;
        public static ScreenOrientation orientation;
    }

    public class GUIStyle { }

    public static class GUI
    {
        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Input.touch.HasValue && position.Contains(Input.touch.Value);
        }

        public static bool RepeatButton(Rect position, Texture image, GUIStyle style)
        {
            return Button(position, image, style);
        }
    }

    public class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("play " + clip + " at " + position + " volume " + volume);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
