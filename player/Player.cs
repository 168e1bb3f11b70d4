/*
 * Runs the scripts headless from text input: Start reads option pairs, sets the screen, platform
 * and folders, registers the scene builders and loads Mainmenu with one frame, then Main passes
 * each input line to Command until input ends or a quit is requested. Commands drive Engine frames
 * with a click, typed text or a direct button call, or print what the last frame drew.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The program's start. It does the host's part on the engine stand-in: loads the scenes that the
/// scripts name, and feeds the frame loop a user's clicks and typing, one command a line.
/// </summary>
public static class Player
{
    static TextWriter output;

    /// <summary>
    /// Sets the options (--platform WindowsPlayer|Android, --data DIR, --screen WxH) and loads
    /// Mainmenu. Returns false, having said why, when an option cannot be read.
    /// </summary>
    public static bool Start(string[] args, TextWriter writer)
    {
        output = writer;
        string data = Path.Combine(AppContext.BaseDirectory, "Data");
        Application.platform = RuntimePlatform.WindowsPlayer;
        Screen.width = 1440;
        Screen.height = 1080;
        // Options come in flag-value pairs, so the loop steps by two; an unknown flag or
        // unreadable value, such as --platform Foo or --screen 800, ends Start with false.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            string[] size = args[i + 1].Split('x');
            if (args[i] == "--platform" && Enum.TryParse(args[i + 1], out RuntimePlatform platform))
            {
                Application.platform = platform;
            }
            else if (args[i] == "--data")
            {
                data = args[i + 1];
            }
            else if (args[i] == "--screen" && size.Length == 2 && int.TryParse(size[0], out int w) && int.TryParse(size[1], out int h))
            {
                Screen.width = w;
                Screen.height = h;
            }
            else
            {
                output.WriteLine("cannot read option " + args[i] + " " + args[i + 1]);
                return false;
            }
        }
        // A trailing flag with no value is left over by the pair loop and caught here.
        if (args.Length % 2 == 1)
        {
            output.WriteLine("usage: player [--platform WindowsPlayer|Android] [--data DIR] [--screen WxH]");
            return false;
        }

        // The scripts find their folders by cutting the last "/" part off dataPath.
        Application.dataPath = Path.GetFullPath(data).TrimEnd('/');
        // With the trim, a data folder /app/Data/ has parent /app, so persistent data goes to
        // /app/persistent beside it.
        string parent = Path.GetDirectoryName(Application.dataPath);
        Application.persistentDataPath = Path.Combine(parent, "persistent");
        Directory.CreateDirectory(Application.persistentDataPath);

        Engine.QuitRequested = false;
        Engine.Loaded = scene => output.WriteLine("scene " + scene);
        // Builders must be registered before Load looks the scene up in Engine.Scenes; the frame
        // after it runs the new objects' Start and first OnGUI pass, so the menu is drawn.
        SceneTable.Register();
        Engine.Load("Mainmenu");
        Engine.Frame();
        return true;
    }

    /// <summary>Runs one command line; false once the program has ended.</summary>
    public static bool Command(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "")
        {
            return true;
        }
        else if (words[0] == "click" && xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
        {
            Engine.Frame(new Vector2(x, y));
            // The first frame carries the click into OnGUI; a scene it requests is swapped in only
            // at that frame's end, so the second frame starts and draws the new scene.
            Engine.Frame();
        }
        else if (words[0] == "type" && words.Length > 1)
        {
            // Cutting the five characters of "type " keeps the inner spaces, so "type a b" types
            // "a b".
            Engine.Frame(null, line.TrimStart().Substring(5));
        }
        else if (words[0] == "press" && GameObject.Find(rest)?.GetComponent<Button>() is Button button)
        {
            // Reached only when an active object of that name has a Button, otherwise the line is
            // reported as unreadable; its listeners run outside any frame, then one frame follows.
            button.onClick.Invoke();
            Engine.Frame();
        }
        else if (words[0] == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // Time.deltaTime is 0.02, so "wait 1" runs about 50 frames, stopping early once a quit
            // is requested.
            for (float t = 0; t < seconds && !Engine.QuitRequested; t += Time.deltaTime)
            {
                Engine.Frame();
            }
        }
        else if (words[0] == "screen")
        {
            // The last pass's IMGUI controls come first, then one line for each active uGUI
            // object, checked for Text, then CanvasScaler, then Button.
            foreach (DrawnControl control in GUI.Drawn)
            {
                output.WriteLine(control);
            }
            foreach (GameObject o in Engine.Objects)
            {
                if (!o.activeSelf) continue;
                if (o.GetComponent<Text>() is Text text) output.WriteLine("uGUI " + o.name + " \"" + text.text + "\"");
                else if (o.GetComponent<CanvasScaler>() is CanvasScaler scaler) output.WriteLine("uGUI " + o.name + " matchWidthOrHeight " + scaler.matchWidthOrHeight);
                else if (o.GetComponent<Button>() != null) output.WriteLine("uGUI " + o.name);
            }
        }
        else
        {
            output.WriteLine("cannot read: " + line);
        }
        return !Engine.QuitRequested;
    }

    public static int Main(string[] args)
    {
        if (!Start(args, Console.Out))
        {
            // Exit code 2 means unreadable options; 0 means input ended or the program quit.
            return 2;
        }
        string line;
        while ((line = Console.In.ReadLine()) != null && Command(line))
        {
        }
        return 0;
    }
}
