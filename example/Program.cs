// Plays Unity's part: builds each level's objects, reads a frame a line and sends the scripts their messages.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static GameObject[] objects;

    static void Main()
    {
        Load("MainMenu");
        string line;
        // The loop ends when a script calls Application.Quit or the input runs out; each line read
        // drives one frame.
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            // The name is read before the frame so that a LoadLevel call made by a script during
            // Frame shows as a change; the old objects still get the rest of that frame's messages
            // and the new level is built only afterwards.
            string level = Application.loadedLevelName;
            Frame(line);
            if (Application.loadedLevelName != level)
                Load(Application.loadedLevelName);
        }
    }

    public static void Load(string level)
    {
        // LoadLevel empties the scene list before Build adds the new objects to it, so tag lookups
        // cannot find the previous level's objects.
        Application.LoadLevel(level);
        Console.WriteLine(level);
        objects = Build(level);
        // Start is sent only once every object of the level exists, so a script's Start can look
        // up any other object, such as the one tagged Follow.
        foreach (var o in objects)
            o.SendMessage("Start");
    }

    static GameObject[] Build(string level)
    {
        switch (level)
        {
            case "MainMenu":
                return new[] { Make("MainMenu", 0, 0, typeof(MainMenu), typeof(SoundMainMEnue)) };
            case "Dragon":
                return new[] { Make("Dragon", 0, 0, typeof(Final)) };
            case "Final":
                return new[] { Make("Final", 0, 0, typeof(FinalCh)) };
        }
        // Any name not matched above, such as Level1 in the tests, gets the playable level, with
        // the chicken at x = -6 and the dragon at x = -12 on the floor at y = 0.
        var chicken = Make("Chicken", -6, 0, typeof(Renderer), typeof(CharacterController), typeof(Player));
        chicken.tag = "Follow";
        var camera = Make("Camera", -6, 1, typeof(CameraSetting), typeof(CamSoundLevel1));
        camera.GetComponent<CameraSetting>().minXAndY = new Vector2(-20, -20);
        camera.GetComponent<CameraSetting>().maxXAndY = new Vector2(20, 20);
        // Goal and Lose carry no components; Frame finds them only by name.
        return new[] { chicken, Make("Dragon", -12, 0, typeof(Renderer), typeof(CharacterController), typeof(Player2)), camera,
            Make("BlockDown", 4, 3, typeof(BlockDown)), Make("BlocksDown", 6, 8, typeof(BlocksDown)), Make("MoveGround", 8, -1, typeof(MoveGround)),
            Make("Rotate", 10, 2, typeof(Rotate)), Make("HalfRotate", 12, 2, typeof(HalfRotate)),
            Make("Egg", -9, 2, typeof(Renderer), typeof(ChangeEgg), typeof(MainBlockDown)), Make("Goal", 2, 0), Make("Lose", -16, 0) };
    }

    // places the object and fills its scripts' Material, AudioClip and Texture fields, as the inspector does
    static GameObject Make(string name, float x, float y, params Type[] components)
    {
        var o = new GameObject(name, components);
        o.transform.position = new Vector3(x, y, 0);
        foreach (var script in o.GetComponents<MonoBehaviour>())
            foreach (var field in script.GetType().GetFields().Where(f => typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)))
            {
                // Each public field whose type derives from UnityEngine.Object gets a new instance
                // named after the field, so a field matR holds a Material named matR, the name the
                // tests compare; Renderer is not a MonoBehaviour, so its material stays null until
                // a script sets it.
                var placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                placeholder.name = field.Name;
                field.SetValue(script, placeholder);
            }
        return o;
    }

    // a line holds the keys held and, optionally, a touch "x,y"
    public static void Frame(string line)
    {
        // Every frame lasts 0.1 s, so a speed of 2 per second moves 0.2 in one frame.
        Time.deltaTime = 0.1f;
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Only the first word with a comma is the touch: for "RightArrow 1610,770" the touch is
        // (1610, 770) and the held keys are {RightArrow}; a word that names no KeyCode makes
        // Enum.Parse throw.
        var touch = words.Where(w => w.Contains(',')).Select(w => w.Split(',')).FirstOrDefault();
        Input.touch = touch == null ? null : new Vector2(float.Parse(touch[0]), float.Parse(touch[1]));
        // Hold runs even for an empty line, which shifts the previous keys into Input's before
        // set, so GetKeyDown is true only on the first frame a key is held.
        Input.Hold(words.Where(w => !w.Contains(',')).Select(w => Enum.Parse<KeyCode>(w)).ToArray());
        // the floor at y = 0, with a gap between the chicken's start and Goal
        foreach (var control in objects.Select(o => o.GetComponent<CharacterController>()).Where(c => c))
        {
            var p = control.transform.position;
            // Grounded means -1 < y <= 0 outside the gap from -3.5 to -2.5: at (-3, 0) a
            // controller falls through, while at (-6, -0.5) it is snapped up to y = 0.
            control.isGrounded = p.y <= 0 && p.y > -1 && (p.x < -3.5f || p.x > -2.5f);
            if (control.isGrounded)
                control.transform.position = new Vector3(p.x, 0, p.z);
            foreach (var o in objects.Where(o => o.name == "Goal" || o.name == "Lose"))
                if (Mathf.Abs(o.transform.position.x - p.x) < 0.5f && Mathf.Abs(p.y) < 1)
                    control.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = o });
        }
        // Each message reaches every object before the next message starts, so all Update calls
        // come before any FixedUpdate.
        foreach (var message in new[] { "Update", "FixedUpdate", "OnGUI" })
            foreach (var o in objects)
                o.SendMessage(message);
        foreach (var o in objects)
        {
            var r = o.GetComponent<Renderer>();
            // One line per object, giving name and position, plus the material for objects with a
            // Renderer and the Euler angles for the two turning kinds.
            Console.WriteLine(o.name + " " + o.transform.position + (r ? " material " + r.material : "")
                + (o.GetComponent<Rotate>() || o.GetComponent<HalfRotate>() ? " rotation " + o.transform.eulerAngles : ""));
        }
    }
}
