/*
 * Drives the example game through text commands and checks what those commands print, one test per
 * feature and then the trigger rules those features rely on. Each test gets a fresh class
 * instance, and its constructor redirects the console and restarts the program, so every test
 * begins at the main menu. Run clears the captured output first, so each assertion sees only the
 * output of the commands it passed. A few tests also read engine objects directly, such as
 * components, the camera and the object list.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test for each thing the game does, through the example's scene and commands, then the rules
/// those rest on.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Collects everything the program writes to the console. Run clears it, so it only ever holds
    /// one batch of output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // The console writer is process-wide. Redirecting it is only sound because parallel test
        // runs are disabled above.
        Console.SetOut(output);
        // The cursor state is static and outlives a test. It is reset before Start so that the
        // "cursor None visible" assertions hold whichever test ran before.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        Program.Start();
    }

    /// <summary>
    /// Runs the commands as typed and returns what they printed.
    /// </summary>
    string Run(params string[] commands)
    {
        // Clearing here drops the output from Start and from earlier batches. Without it,
        // assertions such as Assert.Equal("", ...) would see stale text.
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Program.Run(command);
        }
        return output.ToString();
    }

    static int Count(string text, string part)
    {
        // Splitting on the part yields one more piece than the number of matches. For example,
        // "aXbXc" split on "X" gives 3 pieces, so the count is 2.
        return text.Split(part).Length - 1;
    }

    [Fact]
    public void MainMenuAtStart()
    {
        string shown = Run("show");
        Assert.StartsWith("time 0,", shown);
        Assert.Contains("screens ScrMainMenu, selected Start", shown);
    }

    [Fact]
    public void StartGameClicksOnlyWithTheMouse()
    {
        // Starting with "submit" goes to gameplay without the click sound. The second Start
        // returns to the menu so the mouse path can be checked in the same test.
        string submitted = Run("submit", "show");
        Assert.DoesNotContain("sound Click", submitted);
        Assert.Contains("time 1, cursor Locked hidden, screens ScrGameplay,", submitted);
        Program.Start();
        Assert.Contains("sound Click on GuiManager", Run("press OnStartGame"));
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        // Escape does nothing on the main menu. In gameplay it toggles pause, and the time value
        // goes from 0 while paused to 1 after resuming.
        Assert.StartsWith("time 0, cursor None visible, screens ScrMainMenu,", Run("key Escape", "show"));
        Run("press OnStartGame");
        Assert.StartsWith("time 0, cursor None visible, screens ScrPause,", Run("key Escape", "show"));
        Assert.StartsWith("time 1, cursor None visible, screens ScrGameplay,", Run("key Escape", "show"));
    }

    [Fact]
    public void CreditsAndBack()
    {
        Run("press OnStartGame");
        string credits = Run("press Credits", "show");
        Assert.Contains("sound Click on Credits", credits);
        Assert.Contains("cursor None visible, screens ScrCredits,", credits);
        Assert.Contains("cursor Locked hidden, screens ScrGameplay,", Run("press ReturnToGameplay", "show"));
    }

    [Fact]
    public void ReturnToMainMenuReloadsTheScene()
    {
        // The player is moved first so that the reload can be seen resetting it to the origin.
        Run("press OnStartGame", "key W 30");
        GuiManager before = GuiManager.Instance;
        string back = Run("press ReturnToMainMenu", "show", "show Player");
        Assert.Contains("load scene 0", back);
        // A different GuiManager instance shows that the scene was rebuilt rather than just
        // switched back to the menu.
        Assert.NotSame(before, GuiManager.Instance);
        Assert.Contains("time 0, cursor None visible, screens ScrMainMenu, selected Start", back);
        Assert.Contains("Player active at (0, 0, 0)", back);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        // This is an exact match. Splitting on newlines and dropping empty entries ignores the
        // trailing newline, so the press must print exactly these two lines.
        Assert.Equal(new[] { "log Unity Editor", "open http://school.example" }, Run("press OnVellanoBtn").Split('\n', StringSplitOptions.RemoveEmptyEntries));
        Assert.Contains("open http://portfolio.example/game-design--3d.html", Run("press OnTBOMLink"));
        Assert.Contains("open http://games.example", Run("press OpenLinkJSPlugin"));
    }

    [Fact]
    public void WalkAlongTheCameraWithFootsteps()
    {
        // Movement before the game starts must leave the player at the origin.
        Run("key W 30");
        Assert.Contains("Player active at (0, 0, 0)", Run("show Player"));
        Run("press OnStartGame");
        string walked = Run("key W 30", "show Player", "wait");
        // The walking sound starts before the position is printed and stops after "wait". That is
        // why the stop line ends the output.
        Assert.Contains("play Walking on Player\nPlayer active at (0, 0, 2)", walked);
        Assert.EndsWith("stop Walking on Player\n", walked);
        Assert.Contains("Player active at (1, 0, 2)", Run("key D 30", "key W 15", "show Player"));
    }

    [Fact]
    public void MouseLookInEachMode()
    {
        CameraFollow look = Program.Find("Player").GetComponent<CameraFollow>();
        Assert.True(Program.Find("Player").GetComponent<Rigidbody>().freezeRotation);
        look.axes = CameraFollow.RotationAxes.MouseX;
        // With MouseX only, the "mouse 2 1" input turns the yaw to 30 and leaves the pitch alone.
        Assert.Contains("rotation (0, 30, 0)", Run("mouse 2 1", "show Player"));
        look.axes = CameraFollow.RotationAxes.MouseY;
        // With MouseY only, the same input tilts the pitch to 345 (that is, -15) and keeps the
        // earlier yaw of 30.
        Assert.Contains("rotation (345, 30, 0)", Run("mouse 2 1", "show Player"));
        look.axes = CameraFollow.RotationAxes.MouseXAndY;
        // With both axes, the pitch and yaw change together, to 330 and 60.
        Assert.Contains("rotation (330, 60, 0)", Run("mouse 2 1", "show Player"));
        // A large vertical move only takes the pitch from 330 to 300, so the pitch stops there
        // rather than moving by the full input.
        Assert.Contains("rotation (300, 60, 0)", Run("mouse 0 10", "show Player"));
    }

    [Fact]
    public void FlashlightToggles()
    {
        Light light = Program.Find("Player").GetComponent<Light>();
        bool before = light.enabled;
        // The "click 1" command plays the flashlight sound and flips the light's enabled state. A
        // second click flips it back.
        Assert.Contains("sound FlashlightClick on Player", Run("click 1"));
        Assert.NotEqual(before, light.enabled);
        Run("click 1");
        Assert.Equal(before, light.enabled);
    }

    [Theory]
    [InlineData("DoorScript", "KeyStorage", "key W 150", "STORAGE ROOM IS LOCKED", "STORAGE KEY")]
    [InlineData("ExitScript", "KeyExit", "key S 150", "EXIT IS LOCKED", "EXIT KEY")]
    public void DoorOpensWithItsKey(string door, string key, string walk, string locked, string keyText)
    {
        Run("press OnStartGame");
        // Lines starting with "| " are on-screen prompt text. Entering the door's trigger without
        // the key shows the locked message.
        Assert.Contains("| " + locked, Run("enter " + door, "exit " + door));
        Assert.Contains("| " + keyText, Run(walk, "enter " + key));
        // Clicking while inside the key's trigger picks the key up and removes its object.
        Run("click", "exit " + key);
        Assert.Null(Program.Find(key));
        Assert.Contains("| LEFT CLICK TO OPEN", Run("enter " + door));
        Assert.Contains("sound DoorOpenSFX on " + door, Run("click"));
        // A second click also plays the door sound. The door has only just begun turning, so the
        // short wait below is what completes the swing to 270.
        Assert.Contains("sound DoorOpenSFX on " + door, Run("click"));
        Assert.Contains("rotation (0, 356.67, 0)", Run("show " + door));
        Assert.Contains("| LEFT CLICK TO CLOSE", Run("wait 30"));
        Assert.Contains("rotation (0, 270, 0)", Run("show " + door));
        // Clicking while the door is open, followed by a wait, swings it back to its starting
        // rotation of 0.
        Run("click", "wait 30");
        Assert.Contains("rotation (0, 0, 0)", Run("show " + door));
    }

    [Theory]
    [InlineData("DoorScript", "KeyStorage", "STORAGE ROOM IS LOCKED")]
    [InlineData("ExitScript", "KeyExit", "EXIT IS LOCKED")]
    public void DoorStaysShutWithoutItsKeyAndAKeyOutOfReachStays(string door, string key, string locked)
    {
        // Clicking before walking to the key leaves the key in place. Pick-up needs the key to be
        // within reach, not just the trigger to be entered.
        Run("press OnStartGame", "enter " + key, "click", "exit " + key);
        Assert.NotNull(Program.Find(key));
        Assert.Contains("| " + locked, Run("enter " + door, "click", "click", "wait 30"));
        Assert.Contains("rotation (0, 0, 0)", Run("show " + door));
    }

    [Theory]
    [InlineData("NoteReadA", "wait", "THE KEY TO THE STORAGE ROOM HAS GONE MISSING. SORRY THAT WE COULDN'T FIND IT. -W")]
    [InlineData("NoteReadB", "key D 60", "RESIGNATION NOTIFICATION: J HAS LEFT HIS POSITION AS FLOOR MANAGER.")]
    [InlineData("NoteReadC", "key D 30", "OUR NEW MANNEQUIN PROTOTYPE IS NEARLY COMPLETE.")]
    [InlineData("NoteReadD", "key A 30", "THERE HAVE BEEN SEVERAL DISTURBANCES IN THE STORAGE ROOM. - CUSTODIAN'S DESK")]
    [InlineData("NoteReadE", "key D 15", "WE KNOW ABOUT YOUR PROBLEM. PLEASE TALK WITH MANEGEMENT, ASAP.")]
    public void NoteReadsWithinReachAndClosesFarAway(string note, string turn, string text)
    {
        // The note is still too far away at this point, so turning and clicking print nothing at
        // all.
        Assert.Equal("", Run("submit", turn, "click"));
        Assert.EndsWith("| READ NOTE (LEFT CLICK)\n", Run("key W 75"));
        Assert.EndsWith("sound sfxTest on " + note + "\n| " + text + "\n", Run("click"));
        // A second click closes the note and prints only the prompt again, with no sound.
        Assert.Equal("| READ NOTE (LEFT CLICK)\n", Run("click"));
        Run("click", "key S 75");
        // Walking away and coming back brings the prompt back, so reading the note can repeat.
        Assert.EndsWith("| READ NOTE (LEFT CLICK)\n", Run("key W 75"));
    }

    [Fact]
    public void EndingShowsTheEndScreenForAnyCollider()
    {
        Run("press OnStartGame");
        // A non-player collider entering the ending still adds the end screen on top of gameplay
        // and frees the cursor.
        Assert.Contains("cursor None visible, screens ScrGameplay ScrEnd,", Run("enter Ending MannequinSpawn", "show"));
    }

    [Theory]
    [InlineData("HeadFollow")]
    [InlineData("NoticeFace")]
    public void BillboardFacesTheCamera(string name)
    {
        Run("press OnStartGame", "key D 30", "key W 30");
        Transform billboard = Program.Find(name).transform, eyes = Camera.main.transform;
        Vector3 toCamera = eyes.position - billboard.position;
        // Forward scaled by the distance matches the vector to the camera within 0.01, so the
        // billboard points straight at the camera.
        Assert.True(Vector3.Distance(billboard.forward * Vector3.Distance(eyes.position, billboard.position), toCamera) < 0.01f);
    }

    [Theory]
    [InlineData("LightTrigger", "TrigLight1", "TrigLight1(Clone)", "(0, 3, 0)")]
    [InlineData("SpawnMannequin", "SpawnGroup1", "MannequinSpawn", "(-24, 1, 10)")]
    [InlineData("SpawnMannequin2", "SpawnGroup2", "MannequinSpawn2", "(20, 4, -17)")]
    [InlineData("SpawnMannequin3", "SpawnGroup3", "MannequinSpawn3", "(31, 3, 3)")]
    [InlineData("SpawnMannequin4", "SpawnGroup4", "MannequinSpawn4", "(16, 10, -50)")]
    [InlineData("SpawnMannequin5", "SpawnGroup5", "MannequinSpawn5", "(16, 10, -63)")]
    public void TriggerSpawnsOnEntryAndDestroysOnExit(string trigger, string prefab, string placed, string at)
    {
        // Entering the trigger places a clone of the prefab at a fixed position. Exiting removes
        // the named placed object.
        Assert.Contains(prefab + "(Clone) active at " + at, Run("enter " + trigger, "show " + prefab + "(Clone)"));
        Run("exit " + trigger);
        Assert.Null(Program.Find(placed));
    }

    [Theory]
    [InlineData("SoundTrigger", "sfxTest")]
    [InlineData("SoundTriggerTest", "SoundToPlay")]
    public void SoundTriggerPlaysOnceThenGoes(string name, string clip)
    {
        // Waiting after entry must not repeat the sound, so the clip is counted exactly once.
        Assert.Equal(1, Count(Run("enter " + name, "wait 5"), "sound " + clip + " on " + name));
        Run("exit " + name);
        // After the player exits, the trigger object itself is gone.
        Assert.Null(Program.Find(name));
    }

    [Fact]
    public void OfficeChairSqueaksOnEveryEntry()
    {
        // The chair trigger is not consumed, so two entries give two squeaks.
        Assert.Equal(2, Count(Run("enter OfficeChairSound", "exit OfficeChairSound", "enter OfficeChairSound"), "sound ChairHit on OfficeChairSound"));
    }

    [Fact]
    public void SlidersSetTheMixer()
    {
        string shown = Run("slider SetMasterLevel -10", "slider SetSfxLevel -20", "slider SetMusicLevel 5", "show MixLevels");
        // Each slider sets its own mixer parameter to the given value, and negative values pass
        // through unchanged.
        Assert.Contains("VolMaster -10, VolSfx -20, VolMusic 5", shown);
    }

    [Fact]
    public void TriggersIgnoreCollidersNotTaggedPlayer()
    {
        string[] triggers = { "LightTrigger", "SpawnMannequin", "SpawnMannequin2", "SpawnMannequin3", "SpawnMannequin4",
            "SpawnMannequin5", "SoundTrigger", "SoundTriggerTest", "OfficeChairSound" };
        // The object names are captured before entering the triggers so that any object created or
        // destroyed by them would show up as a difference.
        string[] before = Engine.objects.Select(o => o.name).ToArray();
        // Each trigger is entered and exited by a collider other than the player. The assertion
        // requires no output at all.
        Assert.Equal("", Run(triggers.SelectMany(t => new[] { "enter " + t + " MannequinSpawn", "exit " + t + " MannequinSpawn" }).ToArray()));
        Assert.Equal(before, Engine.objects.Select(o => o.name));
    }
}
