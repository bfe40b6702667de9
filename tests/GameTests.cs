using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the engine stand-in keeps static state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Console is redirected here so tests can search for lines that AudioSource.PlayClipAtPoint
    /// prints, such as "play Sound at ...".
    /// </summary>
    StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test, undoing the
    /// quit flag and orientation that the main menu test changes.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        Application.quitting = false;
        Screen.orientation = ScreenOrientation.Portrait;
    }

    static GameObject Find(string name)
    {
        return Program.objects.First(o => o.name == name);
    }

    /// <summary>
    /// Loading Level1 again rebuilds every object at its start, so each test begins from the same
    /// layout apart from the one object it moves.
    /// </summary>
    static GameObject Place(string name, float x, float y)
    {
        Program.Load("Level1");
        var o = Find(name);
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// Touches are in GUI coordinates on the 1920 by 1080 screen: 1400,750 loads Level1, 600,750
    /// quits while staying on MainMenu, and 100,100 changes nothing.
    /// </summary>
    [Theory]
    [InlineData("1400,750", "Level1", false)]
    [InlineData("600,750", "MainMenu", true)]
    [InlineData("100,100", "MainMenu", false)]
    public void MainMenuButtons(string touch, string level, bool quits)
    {
        Program.Load("MainMenu");
        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
        Program.Frame(touch);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Equal(quits, Application.quitting);
    }

    /// <summary>
    /// In Level1 the expected position matches the camera's start at (-6, 1).
    /// </summary>
    [Theory]
    [InlineData("MainMenu", "play Sound at (0.00, 0.00, 0.00) volume 0.2")]
    [InlineData("Level1", "play Sound at (-6.00, 1.00, 0.00) volume 0.2")]
    [InlineData("Dragon", "play Dragon at (0.00, 0.00, 0.00) volume 50")]
    [InlineData("Final", "play Sound at (0.00, 0.00, 0.00) volume 50")]
    public void SceneSoundPlaysAtStart(string level, string sound)
    {
        Program.Load(level);
        Assert.Contains(sound, output.ToString());
    }

    /// <summary>
    /// At y = 0 with x = -6 or -12 the player is on the floor, so one frame should step 0.2 and set
    /// the material for that direction; the data expects no step and no material for the chicken
    /// going left from -7 and for the dragon going right from 10.
    /// </summary>
    [Theory]
    [InlineData("Chicken", "RightArrow", -6, 0.2, "matR")]
    [InlineData("Chicken", "LeftArrow", -6, -0.2, "matL")]
    [InlineData("Chicken", "LeftArrow", -7, 0, null)]
    [InlineData("Chicken", "1610,770", -6, 0.2, "matR")]
    [InlineData("Chicken", "1210,770", -6, -0.2, "matL")]
    [InlineData("Chicken", "1210,770", -7, 0, null)]
    [InlineData("Dragon", "A", -12, -0.2, "matL")]
    [InlineData("Dragon", "D", -9, 0.2, "matR")]
    [InlineData("Dragon", "D", 10, 0, null)]
    [InlineData("Dragon", "410,790", -9, 0.2, "matR")]
    [InlineData("Dragon", "810,790", -12, -0.2, "matL")]
    public void PlayersWalk(string name, string input, float x, float dx, string material)
    {
        var player = Place(name, x, 0);
        Program.Frame(input);
        Assert.Equal(x + dx, player.transform.position.x, 3);
        Assert.Equal(material, player.GetComponent<Renderer>().material?.name);
    }

    /// <summary>
    /// At x = -12, y = 0 the player is grounded; y stays 0 in the jump frame and the rise shows
    /// only in the next frame.
    /// </summary>
    [Theory]
    [InlineData("Chicken", "UpArrow", "CheckenJump")]
    [InlineData("Chicken", "1410,690", "CheckenJump")]
    [InlineData("Dragon", "W", "DragonJumb")]
    public void PlayersJumpFromTheGround(string name, string input, string sound)
    {
        var player = Place(name, -12, 0);
        Program.Frame(input);
        Assert.Equal("matUp", player.GetComponent<Renderer>().material.name);
        Assert.Contains("play " + sound, output.ToString());
        Assert.Equal(0, player.transform.position.y);
        Program.Frame("");
        Assert.True(player.transform.position.y > 0);
    }

    /// <summary>
    /// At y = 2 the chicken is above the floor band and not grounded, so UpArrow sets no material
    /// and the chicken still drops.
    /// </summary>
    [Fact]
    public void UpArrowInTheAirDoesNotJump()
    {
        var chicken = Place("Chicken", -6, 2);
        Program.Frame("UpArrow");
        Assert.Null(chicken.GetComponent<Renderer>().material);
        Assert.True(chicken.transform.position.y < 2);
    }

    /// <summary>
    /// At y = -9.95 the player is below the floor band and keeps falling; the level is still Level1
    /// after the first frame and changes only on the second.
    /// </summary>
    [Theory]
    [InlineData("Chicken", "Dragon")]
    [InlineData("Dragon", "Final")]
    public void PlayersFallAndLose(string name, string level)
    {
        var player = Place(name, -6, -9.95f);
        Program.Frame("");
        Assert.True(player.transform.position.y < -9.95f);
        Assert.Equal("Level1", Application.loadedLevelName);
        Program.Frame("");
        Assert.Equal(level, Application.loadedLevelName);
    }

    /// <summary>
    /// Goal stands at x = 2 and Lose at x = -16, so a player placed there at y = 0 gets
    /// OnCollisionEnter in the next frame.
    /// </summary>
    [Theory]
    [InlineData("Chicken", 2, "Final")]
    [InlineData("Chicken", -16, "Level1")]
    [InlineData("Dragon", 2, "Dragon")]
    [InlineData("Dragon", -16, "Final")]
    public void PlayersTouchGoalOrLose(string name, float x, string level)
    {
        Place(name, x, 0);
        Program.Frame("");
        Assert.Equal(level, Application.loadedLevelName);
    }

    /// <summary>
    /// The object is built without Program and without a CharacterController; the last SendMessage
    /// must not throw, which holds because the disabled Player no longer receives Update.
    /// </summary>
    [Fact]
    public void ChickenWithoutControllerDisablesItself()
    {
        var chicken = new GameObject("Chicken", typeof(Renderer), typeof(Player));
        chicken.SendMessage("Start");
        Assert.False(chicken.GetComponent<Player>().enabled);
        chicken.SendMessage("Update");
    }

    /// <summary>
    /// With the chicken at 4 the camera goes to 2; at -5.5 it stays at its start of -6; at 30 or
    /// -30 it stops at the 20 or -20 limits set in Build.
    /// </summary>
    [Theory]
    [InlineData(4, 2)]
    [InlineData(-5.5, -6)]
    [InlineData(30, 20)]
    [InlineData(-30, -20)]
    public void CameraFollowsChickenPastMarginWithinLimits(float x, float cameraX)
    {
        Place("Chicken", x, 0);
        Program.Frame("");
        Assert.Equal(cameraX, Find("Camera").transform.position.x, 3);
    }

    /// <summary>
    /// Place puts each block at x = 0; the data expects BlockDown starting at y = -4.95 to jump by
    /// 24.9 to 19.95, and the egg to shift only in x.
    /// </summary>
    [Theory]
    [InlineData("BlockDown", 0, 0, -0.1)]
    [InlineData("BlockDown", -4.95, 0, 24.9)]
    [InlineData("BlocksDown", 0, 0, -0.2)]
    [InlineData("MoveGround", 0, 0, -0.01)]
    [InlineData("Egg", 0, 0.1, 0)]
    public void BlocksMove(string name, float y, float dx, float dy)
    {
        var block = Place(name, 0, y);
        Program.Frame("");
        Assert.Equal(dx, block.transform.position.x, 3);
        Assert.Equal(y + dy, block.transform.position.y, 3);
    }

    /// <summary>
    /// Two frames run before the angles are checked; a HalfRotate that starts at -199 is expected
    /// not to turn.
    /// </summary>
    [Theory]
    [InlineData("Rotate", 0, -1, 0)]
    [InlineData("HalfRotate", 0, 0, -5.73)]
    [InlineData("HalfRotate", -199, 0, -199)]
    public void ObjectsTurn(string name, float z0, float y, float z)
    {
        Program.Load("Level1");
        Find(name).transform.eulerAngles.z = z0;
        Program.Frame("");
        Program.Frame("");
        Assert.Equal(y, Find(name).transform.eulerAngles.y, 3);
        Assert.Equal(z, Find(name).transform.eulerAngles.z, 3);
    }

    /// <summary>
    /// -8 and -7.9 lie on either side of the point where the egg's material is expected to switch.
    /// </summary>
    [Theory]
    [InlineData(-8, "matcheck")]
    [InlineData(-7.9, "mategg")]
    public void EggSwapsMaterialAtMinus8(float x, string material)
    {
        var egg = Place("Egg", x, 2);
        Program.Frame("");
        Assert.Equal(material, egg.GetComponent<Renderer>().material.name);
    }
}
