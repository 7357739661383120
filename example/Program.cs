// The start: plays the Unity player's part for the scripts in src/ and no more. It builds the
// scene, calls MainScript's Start as Unity does, runs frames, and prints the screen that the engine
// stand-in writes, after the start and after each command read from stdin.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// Owns the one MainScript of a run and drives it frame by frame; Application, Time, Input, Event
/// and GUI are static, so two hosts alive at once share them.
/// </summary>
public class Host
{
    private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
    /// <summary>
    /// Game seconds per plain frame. Frames also sleeps 20 ms of real time for each one, so game
    /// time and wall time stay roughly in step while a download runs.
    /// </summary>
    private const float FrameTime = 0.02f;

    private static readonly string[] Abbreviations =
    {
        "ARG", "AUS", "CAN", "ENG", "FJI", "FRA", "GEO", "IRE", "ITA", "JPN",
        "NAM", "NZL", "ROM", "RSA", "RUS", "SAM", "SCO", "TGA", "USA", "WAL",
    };

    private static readonly string[,] Styles =
    {
        { "H1", "SansBdCn024" }, { "H2", "SansBdCn020" }, { "H3", "SansMdCn018" }, { "H4", "SansMdCn016" },
        { "H5", "SansMdCn014" }, { "H6", "SansBdCn014" }, { "N1", "SansCn012" }, { "N2", "SansCn011" },
        { "D1", "SansBdCn012" }, { "Error", "SansMdCn014" }, { "NormalButton", "SansMdCn014" },
        { "MatchDetailsButtonN1", "SansCn012" }, { "MatchDetailsButtonN2", "SansCn011" },
        { "GroupDetailsButtonH3", "SansMdCn018" },
    };

    private readonly MethodInfo _update = typeof(MainScript).GetMethod("Update", Private);
    private readonly MethodInfo _onGui = typeof(MainScript).GetMethod("OnGUI", Private);

    public Host(params string[] args)
    {
        Dictionary<string, string> options = new Dictionary<string, string>();
        // Arguments are read as flag and value pairs. A repeated flag keeps its last value and an
        // odd last argument is dropped, so "--data x --url" sets only --data.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            options[args[i]] = args[i + 1];
        }
        string dataFolder = Path.Combine(AppContext.BaseDirectory, "data");
        // "1024x768" splits into "1024" and "768". A value without an x has no size[1] and throws,
        // as does a part that int.Parse rejects.
        string[] size = options.GetValueOrDefault("--screen", "640x960").Split('x');
        UnityEngine.Screen.width = int.Parse(size[0]);
        UnityEngine.Screen.height = int.Parse(size[1]);
        Application.platform = Enum.Parse<RuntimePlatform>(options.GetValueOrDefault("--platform", "LinuxPlayer"));
        Application.persistentDataPath = options.GetValueOrDefault("--data",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RugbyTournament"));
        // These statics outlive a host, so each new host resets them; a quit flag left set by an
        // earlier host would end Frames after its first frame.
        Application.isQuitting = false;
        Time.realtimeSinceStartup = 0;

        // The default data URL is the file URL of the data folder beside the program, ending in a
        // separator. The two Skin calls mean skin and runtimeSkin share no style object.
        App = new MainScript
        {
            remoteDataUrl = options.GetValueOrDefault("--url", new Uri(dataFolder + Path.DirectorySeparatorChar).AbsoluteUri),
            frontEndId = options.GetValueOrDefault("--id", "tournament.json"),
            visibleArea = new Rect(0, 0, 320, 480),
            defaultScreenSize = new Rect(0, 0, 320, 480),
            skin = Skin(),
            runtimeSkin = Skin(),
        };
        // Fill has to run before the texture lists below are assigned, because it sets every
        // public List<Texture2D> field to a new empty list.
        Fill(App);
        // Texture names come from the bundled sample file, not from --url, so they stay the same
        // whatever the app loads later.
        GameData sample = new GameData((Hashtable) MiniJSON.JsonDecode(File.ReadAllText(Path.Combine(dataFolder, "tournament.json"))));
        List<TeamsGroup> finalStages = sample.Groups.FindAll(g => g.Type.Name == "Final Stages");
        App.teamTextures = Textures(Abbreviations);
        // Range(0, 21) gives the 21 names Group_0 to Group_20. Each final-stage group adds one
        // more name, so a group named Finals gives Eliminatory_Finals.
        App.stageTextures = Textures(Enumerable.Range(0, 21).Select(points => "Group_" + points)
            .Concat(finalStages.Select(g => "Eliminatory_" + g.Name)));
        App.playOffsScreenUI.groupBackgrounds = Textures(finalStages.SelectMany(g => g.Matches).Select(m => m.Round + "_bg").Distinct());
        App.aboutUsScreenUI.futbolNoweSite = "https://example.org/app";
        App.aboutUsScreenUI.drataRoSite = "https://example.org/drataro";
        App.aboutUsScreenUI.lorveRioSite = "https://example.org/lorverio";

        // Start is private, so it is invoked by reflection. Frames then runs until no coroutine is
        // left, so the constructor returns once the first load is done or the app is quitting.
        typeof(MainScript).GetMethod("Start", Private).Invoke(App, null);
        Frames();
    }

    public MainScript App { get; }

    /// <summary>
    /// What the last OnGUI pass drew.
    /// </summary>
    public string ScreenText { get; private set; }

    public static void Main(string[] args)
    {
        Host host = new Host(args);
        Console.WriteLine("== start");
        Console.WriteLine(host.ScreenText);
        string command;
        // The loop ends when the app asks to quit, when input ends or on the line quit. Blank
        // lines are skipped, and an unknown command prints nothing to stdout.
        while (!Application.isQuitting && (command = Console.ReadLine()) != null && command.Trim() != "quit")
        {
            if (command.Trim().Length > 0 && host.Run(command))
            {
                Console.WriteLine("== " + command.Trim());
                Console.WriteLine(host.ScreenText);
            }
        }
    }

    /// <summary>
    /// One frame with the command's input, then plain frames while a coroutine runs. Returns false
    /// for a command it does not know.
    /// </summary>
    public bool Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] values = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
        int press = 0;
        float delta = FrameTime;
        // Main passes only non-blank commands, so words[0] exists. A drag or swipe given fewer
        // than two numbers fails when it reads values.
        switch (words[0])
        {
            // A bare tap holds mouse button 0 for one frame. "tap N" instead makes the N-th button
            // call of the next pass return true, where N is the number shown as "(N)" on the
            // screen.
            case "tap" when values.Length == 0:
                Input.mouseButton0 = true;
                break;
            case "tap":
                press = (int) values[0];
                break;
            case "drag":
                Input.mouseButton0 = true;
                Event.current.type = EventType.MouseDrag;
                Event.current.delta = new Vector2(values[0], values[1]);
                break;
            case "swipe":
                Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(values[0], values[1]) } };
                break;
            case "back":
                Input.keyUp = KeyCode.Escape;
                break;
            // "wait 5" is a single frame whose delta is five seconds; no real time passes for it.
            case "wait":
                delta = values[0];
                break;
            default:
                Console.Error.WriteLine("Unknown command: " + command);
                return false;
        }
        Frame(delta, press);
        Frames();
        return true;
    }

    private void Frames()
    {
        // Frame runs at least once even when nothing is running. The sleep gives real fetches
        // started by WWW time to complete.
        while (Frame(FrameTime, 0) && !Application.isQuitting)
        {
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Advances the time, calls Update, steps the coroutines and runs one OnGUI pass; the input is
    /// then released. Returns whether a coroutine is still running.
    /// </summary>
    public bool Frame(float delta, int press)
    {
        // Each frame runs in this order: time, Update, coroutine steps, then the OnGUI pass. Input
        // set before the frame is seen by all three and cleared at the end, so it lasts exactly
        // one frame.
        Time.deltaTime = delta;
        Time.realtimeSinceStartup += delta;
        _update.Invoke(App, null);
        bool running = App.StepCoroutines();
        GUI.BeginPass(press);
        _onGui.Invoke(App, null);
        ScreenText = GUI.EndPass();
        Input.mouseButton0 = false;
        Input.touches = new Touch[0];
        Input.keyUp = KeyCode.None;
        Event.current.type = EventType.Repaint;
        Event.current.delta = Vector2.zero;
        return running;
    }

    private static List<Texture2D> Textures(IEnumerable<string> names)
    {
        return names.Select(name => new Texture2D(64, 64) { name = name }).ToList();
    }

    /// <summary>
    /// Gives each Texture2D field a blank placeholder named after it, each texture list an empty
    /// list, and each screen object of the scripts its own filled instance.
    /// </summary>
    private static void Fill(object target)
    {
        foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(Texture2D))
            {
                // The placeholder takes the field's name, so a field backgroundTexture shows on
                // screen as "[backgroundTexture]".
                field.SetValue(target, Textures(new[] { field.Name })[0]);
            }
            else if (field.FieldType == typeof(List<Texture2D>))
            {
                field.SetValue(target, new List<Texture2D>());
            }
            else if (field.FieldType.Assembly == typeof(MainScript).Assembly && field.FieldType.IsClass)
            {
                // Needs a public parameterless constructor. The new object is filled before it is
                // set, so its own textures and screens are already in place when it is assigned.
                object screen = Activator.CreateInstance(field.FieldType);
                Fill(screen);
                field.SetValue(target, screen);
            }
        }
    }

    private static GUISkin Skin()
    {
        GUIStyle[] styles = new GUIStyle[Styles.GetLength(0)];
        for (int i = 0; i < styles.Length; i++)
        {
            styles[i] = new GUIStyle
            {
                name = Styles[i, 0],
                font = new Font { name = Styles[i, 1] },
                border = { left = 2, right = 2, top = 2, bottom = 2 },
                margin = { left = 4, right = 4, top = 4, bottom = 4 },
                padding = { left = 3, right = 3, top = 3, bottom = 3 },
                contentOffset = new Vector2(1, 2),
                fixedHeight = Styles[i, 0] == "NormalButton" ? 30 : 0,
            };
        }
        return new GUISkin { customStyles = styles };
    }
}
