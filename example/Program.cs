// The example does the engine's part for the scripts. It builds the objects a scene of the game
// holds, registers that build as scene 0, and runs frames from commands typed a line each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Runs the first frame, then one command for each input line until the input ends. Each line
    /// goes to Run, which prints what that command's frames produced.
    /// </summary>
    public static void Main()
    {
        Start();
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            Run(line);
        }
    }

    /// <summary>
    /// Loads scene 0 and runs its first frame.
    /// </summary>
    public static void Start()
    {
        // Clearing first keeps Build as the only scene, at index 0, even if Start runs again.
        // Engine.Load(0) then calls Build with loading set, so no Awake or OnEnable fires until
        // every object and field is in place. The wait runs the first frame, so each Start comes
        // and the first GUI text is printed.
        SceneManager.scenes.Clear();
        SceneManager.scenes.Add(Build);
        Engine.Load(0);
        Run("wait");
    }

    /// <summary>
    /// Reached only through Engine.Load, here and again whenever a script loads scene 0, so each
    /// call makes fresh objects. Add sets each script's fields while loading is on, before its
    /// Awake.
    /// </summary>
    static void Build()
    {
        Font font = new Font { name = "VCR_OSD_MONO_1001" };
        // Every script given click, doorOpen, keyAcquire or note holds that same instance; only a
        // clip's name reaches the printed sound lines.
        AudioClip click = Clip("Click"), doorOpen = Clip("DoorOpenSFX"), keyAcquire = Clip("KeyAcquire"), note = Clip("sfxTest");

        // The scene is saved showing the main menu alone.
        GameObject[] screens = new[] { "ScrMainMenu", "ScrCredits", "ScrGameplay", "ScrPause", "ScrEnd", "GameEnd" }
            .Select(name => new GameObject(name)).ToArray();
        // Skipping the first leaves only ScrMainMenu active. Loading is on, so SetActive(false)
        // here wakes nothing, and Load later wakes only active objects.
        foreach (GameObject screen in screens.Skip(1))
        {
            screen.SetActive(false);
        }
        GameObject gui = new GameObject("GuiManager");
        // The AudioSource must exist before Add runs, because Add hands a script field named audio
        // the object's AudioSource and would give null without it.
        gui.AddComponent<AudioSource>();
        // Each name must be a public field of the script and each value of that field's type, or
        // reflection throws.
        GuiManager manager = (GuiManager)Add(gui, typeof(GuiManager), "ScrMainMenu", screens[0], "ScrCredits", screens[1],
            "ScrGameplay", screens[2], "ScrPause", screens[3], "ScrEnd", screens[4], "GameEnd", screens[5], "Click", click);
        // Run's press command finds a button by the name of its onClick method, so this one
        // answers to press OnStartGame.
        GameObject start = AddButton("Start", manager.OnStartGame);
        // The Credits button object carries its own AudioSource, and that source becomes
        // BtnCredits.
        manager.BtnCredits = AddButton("Credits", manager.Credits).AddComponent<AudioSource>();
        AddButton("Back", manager.ReturnToGameplay);
        AddButton("Resume", manager.BtnOnPausePress);
        AddButton("MainMenu", manager.ReturnToMainMenu);
        AddButton("Vellano", manager.OnVellanoBtn);
        AddButton("Portfolio", manager.OnTBOMLink);
        // Run's submit and show read EventSystem.current, which looks for an enabled EventSystem
        // on a live object; without this object it would find none.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        Add(screens[0], typeof(FocusToButton), "goFocusOn", start);
        Link link = (Link)Add(new GameObject("Link"), typeof(Link), "link", "http://games.example");
        link.gameObject.AddComponent<Button>().onClick = link.OpenLinkJSPlugin;

        AudioMixer mixer = new AudioMixer { name = "MainAudioMixer" };
        foreach (string parameter in new[] { "VolMaster", "VolSfx", "VolMusic" })
        {
            // SetFloat changes nothing and returns false for a name the mixer does not hold, so
            // each exposed parameter is entered here, starting at 0.
            mixer.parameters[parameter] = 0;
        }
        MixLevels levels = (MixLevels)Add(new GameObject("MixLevels"), typeof(MixLevels), "MainAudioMixer", mixer);
        // Sliders are found by the name of their onValueChanged method, so slider SetMasterLevel
        // -10 reaches this one.
        new GameObject("Master").AddComponent<Slider>().onValueChanged = levels.SetMasterLevel;
        new GameObject("Sfx").AddComponent<Slider>().onValueChanged = levels.SetSfxLevel;
        new GameObject("Music").AddComponent<Slider>().onValueChanged = levels.SetMusicLevel;

        // The player stands at the origin facing +Z, the camera at its eyes.
        GameObject player = Place("Player", 0, 0);
        // Place gave the player a Collider, which enter and exit need, and an AudioSource, which
        // takes the walking clip below.
        player.tag = "Player";
        player.AddComponent<Rigidbody>();
        player.GetComponent<AudioSource>().clip = Clip("Walking");
        GameObject eyes = new GameObject("Camera");
        // Camera.main finds its Camera by this tag.
        eyes.tag = "MainCamera";
        // The camera object was made at the origin, so its local position stays zero, and once
        // parented it takes the player's position and turns.
        eyes.transform.parent = player.transform;
        eyes.AddComponent<Camera>();
        Add(player, typeof(Character), "Camera", eyes.transform);
        Add(player, typeof(CameraFollow));
        // Arguments are evaluated left to right before Add runs, so the Light is on the player
        // ahead of VHSLight and is the one its light field holds.
        Add(player, typeof(VHSLight), "light", player.AddComponent<Light>(), "FlashlightClick", Clip("FlashlightClick"));

        DoorScript door = (DoorScript)Add(Place("DoorScript", 4, 0), typeof(DoorScript), "DoorOpenSFX", doorOpen, "VCR_OSD_MONO_1001", font);
        ExitScript exit = (ExitScript)Add(Place("ExitScript", -4, 0), typeof(ExitScript), "DoorOpenSFX", doorOpen, "VCR_OSD_MONO_1001", font);
        GameObject storageKey = Place("KeyStorage", 0, 12);
        // The key object is passed to its own script as StorageKey, and the DoorScript component
        // itself as Door; the exit key below gets the ExitScript the same way.
        Add(storageKey, typeof(KeyStorage), "Player", player, "StorageKey", storageKey, "Door", door, "KeyAcquire", keyAcquire, "VCR_OSD_MONO_1001", font);
        GameObject exitKey = Place("KeyExit", 0, -12);
        Add(exitKey, typeof(KeyExit), "Player", player, "EndingKey", exitKey, "Door", exit, "KeyAcquire", keyAcquire, "VCR_OSD_MONO_1001", font);
        Add(Place("NoteReadA", 0, 6), typeof(NoteReadA), "Player", player, "sfxTest", note, "VCR_OSD_MONO_1001", font);
        Add(Place("NoteReadB", 0, -6), typeof(NoteReadB), "Player", player, "sfxTest", note, "VCR_OSD_MONO_1001", font);
        Add(Place("NoteReadC", 6, 0), typeof(NoteReadC), "Player", player, "sfxTest", note, "VCR_OSD_MONO_1001", font);
        Add(Place("NoteReadD", -6, 0), typeof(NoteReadD), "Player", player, "sfxTest", note, "VCR_OSD_MONO_1001", font);
        Add(Place("NoteReadE", 4, 4), typeof(NoteReadE), "Player", player, "sfxTest", note, "VCR_OSD_MONO_1001", font);

        Add(Place("Ending", 0, -20), typeof(Ending));
        Add(Place("LightTrigger", 0, 3), typeof(LightTrigger), "TrigLight1", new GameObject("TrigLight1"));
        Type[] spawns = { typeof(SpawnMannequin), typeof(SpawnMannequin2), typeof(SpawnMannequin3), typeof(SpawnMannequin4), typeof(SpawnMannequin5) };
        // For i = 3 the loop places SpawnMannequin3 at (10, 0, 12), sets SpawnGroup3 to a new
        // empty object of that name, and sets MannequinSpawn3 to an object placed at (-10, 0, 12).
        // For i = 1 the spawn name has no digit: MannequinSpawn.
        for (int i = 1; i <= spawns.Length; i++)
        {
            // The field and the object it holds share this one name.
            string placed = "MannequinSpawn" + (i == 1 ? "" : i.ToString());
            Add(Place(spawns[i - 1].Name, 10, 4 * i), spawns[i - 1], "SpawnGroup" + i, new GameObject("SpawnGroup" + i), placed, Place(placed, -10, 4 * i));
        }
        Add(Place("SoundTrigger", 20, 0), typeof(SoundTrigger), "sfxTest", Clip("sfxTest"));
        Add(Place("SoundTriggerTest", 20, 4), typeof(SoundTriggerTest), "SoundToPlay", Clip("SoundToPlay"));
        Add(Place("OfficeChairSound", 20, 8), typeof(OfficeChairSound), "ChairHit", Clip("ChairHit"));
        // These two are not placed, so they have no Collider or AudioSource. Their position is set
        // after Add returns, still during loading, so before their Awake.
        Add(new GameObject("HeadFollow"), typeof(HeadFollow)).transform.position = new Vector3(0, 1, 24);
        Add(new GameObject("NoticeFace"), typeof(NoticeFace)).transform.position = new Vector3(12, 1, 0);
    }

    /// <summary>
    /// A new clip on each call, so two calls with one name give different instances.
    /// </summary>
    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>
    /// A button object without a Collider or AudioSource; press finds it through onClick's method
    /// name.
    /// </summary>
    static GameObject AddButton(string name, Action onClick)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<Button>().onClick = onClick;
        return o;
    }

    /// <summary>
    /// An object at (x, 0, z) with a Collider and an AudioSource.
    /// </summary>
    static GameObject Place(string name, float x, float z)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, 0, z);
        o.AddComponent<Collider>();
        o.AddComponent<AudioSource>();
        return o;
    }

    /// <summary>
    /// Adds the script of type t and sets its inspector fields from name, value pairs; a field audio
    /// gets the object's own AudioSource.
    /// </summary>
    static Component Add(GameObject o, Type t, params object[] fields)
    {
        Component c = o.AddComponent(t);
        for (int i = 0; i < fields.Length; i += 2)
        {
            t.GetField((string)fields[i]).SetValue(c, fields[i + 1]);
        }
        if (t.GetField("audio") != null)
        {
            t.GetField("audio").SetValue(c, o.GetComponent<AudioSource>());
        }
        return c;
    }

    /// <summary>
    /// Runs one command: frames with the input it names, then the GUI text of the last frame.
    /// </summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces do no harm. A blank line leaves command empty
        // and reaches the default case.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        string arg = words.Length > 1 ? words[1] : null;
        string more = words.Length > 2 ? words[2] : null;
        switch (command)
        {
            case "wait":
                // Count gives 1 with no argument, so wait runs one frame. wait 0 runs none and
                // still prints the GUI text kept from the last frame.
                for (int i = Count(arg); i > 0; i--)
                {
                    Engine.Frame(null);
                }
                break;
            case "key":
                KeyCode key;
                // A missing or misspelt name fails here. Parsing is case-sensitive and also
                // accepts a number.
                if (!Enum.TryParse(arg, out key))
                {
                    Console.WriteLine("no key " + arg);
                    return;
                }
                // W and S drive Vertical, A and D drive Horizontal, and Escape drives no axis.
                string axis = key == KeyCode.W || key == KeyCode.S ? "Vertical" : key == KeyCode.A || key == KeyCode.D ? "Horizontal" : null;
                // Input is cleared after every frame, so the key is added again each time. For
                // example, key W 3 runs three frames with W held and Vertical at 1, and
                // GetKeyDown(W) is true only in the first.
                for (int i = 0; i < Count(more); i++)
                {
                    Input.keys.Add(key);
                    if (i == 0)
                    {
                        Input.keysDown.Add(key);
                    }
                    if (axis != null)
                    {
                        Input.axes[axis] = key == KeyCode.W || key == KeyCode.D ? 1 : -1;
                    }
                    Engine.Frame(null);
                }
                break;
            case "click":
                // With no argument, button 0 goes down for one frame.
                Input.mouseButtonsDown.Add(arg == null ? 0 : int.Parse(arg));
                Engine.Frame(null);
                break;
            case "mouse":
                // Both numbers are needed, since float.Parse throws on a missing one. These axes
                // last one frame.
                Input.axes["Mouse X"] = float.Parse(arg);
                Input.axes["Mouse Y"] = float.Parse(more);
                Engine.Frame(null);
                break;
            case "enter":
            case "exit":
                // Find already prints which name is missing, so a null just ends the command. The
                // second object defaults to the player.
                GameObject trigger = Find(arg), who = Find(more ?? "Player");
                if (trigger == null || who == null)
                {
                    return;
                }
                Collider collider = who.GetComponent<Collider>();
                if (collider == null)
                {
                    Console.WriteLine(who.name + " has no collider");
                    return;
                }
                // The trigger message goes out as the frame's events, after Start and before
                // Update.
                Engine.Frame(() => Engine.Trigger(trigger, command == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider));
                break;
            case "press":
                // The first object in scene order whose Button's onClick method has that name
                // wins.
                Button button = Engine.objects.Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.onClick.Method.Name == arg);
                if (button == null)
                {
                    Console.WriteLine("no button " + arg);
                    return;
                }
                // Mouse button 0 is also down for that frame, so scripts reading
                // GetMouseButtonDown(0) see the click too.
                Input.mouseButtonsDown.Add(0);
                Engine.Frame(button.onClick);
                break;
            case "submit":
                // Submit runs the selected button's onClick with no mouse input.
                GameObject selected = EventSystem.current.currentSelectedGameObject;
                if (selected == null || selected.GetComponent<Button>() == null)
                {
                    Console.WriteLine("no button selected");
                    return;
                }
                Engine.Frame(selected.GetComponent<Button>().onClick);
                break;
            case "slider":
                Slider slider = Engine.objects.Select(o => o.GetComponent<Slider>()).FirstOrDefault(s => s != null && s.onValueChanged.Method.Name == arg);
                if (slider == null)
                {
                    Console.WriteLine("no slider " + arg);
                    return;
                }
                // The value is parsed before the frame, so a bad number throws without running
                // one. The lambda then sends the value among the frame's events.
                float value = float.Parse(more);
                Engine.Frame(() => slider.onValueChanged(value));
                break;
            case "show":
                // show runs no frame and prints no GUI text.
                Show(arg);
                return;
            default:
                Console.WriteLine("unknown command " + command);
                return;
        }
        // GUI.drawn holds only the text of the last OnGUI pass. Commands that returned early above
        // never get here.
        foreach (string text in GUI.drawn)
        {
            Console.WriteLine("| " + text);
        }
    }

    static int Count(string arg)
    {
        // int.Parse throws on text that is not a whole number. A negative count runs no frames.
        return arg == null ? 1 : int.Parse(arg);
    }

    /// <summary>
    /// Matches the exact name, taking the first in creation order. Inactive objects are found too.
    /// </summary>
    public static GameObject Find(string name)
    {
        GameObject o = Engine.objects.FirstOrDefault(g => g.name == name);
        if (o == null)
        {
            Console.WriteLine("no object " + name);
        }
        return o;
    }

    static void Show(string name)
    {
        // With no name, prints the game-wide state: time scale, cursor, which of GuiManager's
        // screens are active, and what is selected.
        if (name == null)
        {
            GuiManager m = GuiManager.Instance;
            GameObject selected = EventSystem.current.currentSelectedGameObject;
            GameObject[] screens = { m.ScrMainMenu, m.ScrCredits, m.ScrGameplay, m.ScrPause, m.ScrEnd, m.GameEnd };
            Console.WriteLine("time " + Time.timeScale + ", cursor " + Cursor.lockState + (Cursor.visible ? " visible" : " hidden")
                + ", screens " + string.Join(" ", screens.Where(s => s.activeSelf).Select(s => s.name))
                + ", selected " + (selected == null ? "none" : selected.name));
            return;
        }
        GameObject o = Find(name);
        if (o == null)
        {
            return;
        }
        // Positions are not folded, because the modulo is infinite, while rotation angles fold 360
        // to 0.
        Console.WriteLine(o.name + (o.activeSelf ? " active" : " inactive") + " at " + Text(o.transform.position, double.PositiveInfinity)
            + " rotation " + Text(o.transform.rotation.eulerAngles, 360));
        MixLevels levels = o.GetComponent<MixLevels>();
        if (levels != null)
        {
            Console.WriteLine(string.Join(", ", levels.MainAudioMixer.parameters.Select(p => p.Key + " " + p.Value)));
        }
    }

    static string Text(Vector3 v, double modulo)
    {
        // Rounds to two places, then folds by modulo. An angle of 359.999 rounds to 360, and % 360
        // gives 0. Adding 0.0 turns -0 into 0, so "-0" never prints.
        return "(" + string.Join(", ", new[] { v.x, v.y, v.z }.Select(f => Math.Round(f, 2) % modulo + 0.0)) + ")";
    }
}
