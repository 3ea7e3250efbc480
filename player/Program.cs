// The player: does Unity's part for the game in a console. It loads the first scene, runs frames,
// prints the screen (every active object that shows a label's text or can be clicked) and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public const string FirstScene = "StartLoading";

    public static int Main(string[] args)
    {
        // Commands come from the file named by the first argument when there is one, otherwise
        // from standard input, so a saved script can replay a session.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        // The world is reset and the first scene loaded before the first screen; Show itself runs
        // the first half second of frames.
        World.Reset();
        World.LoadScene(FirstScene);
        Show();
        string line;
        // Ends when the game asked to quit during the last frames or the input runs out; once a
        // quit is requested no further line is read.
        while (!World.QuitRequested && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without being echoed, so scripts
            // can carry notes.
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            if (line == "quit")
            {
                break;
            }
            try
            {
                // At most two pieces, the command word and the rest: "type Name hello world" gives
                // "type" and "Name hello world".
                Do(line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // A failed command (unknown word, missing or unparsable number, no match or
                // several matches) prints its message and skips reprinting the screen, and the
                // session goes on.
                Console.WriteLine("! " + e.Message);
                continue;
            }
            // A command that made the game quit ends the session before another screen is printed.
            if (World.QuitRequested)
            {
                break;
            }
            Show();
        }
        Console.WriteLine(World.QuitRequested ? "The game quit." : "Bye.");
        return 0;
    }

    static void Do(string[] words)
    {
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                // With DontRequireReceiver, an object that has no OnClick handler ignores the
                // click and nothing is logged.
                Find(arg).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                break;
            case "press":
                GameObject pressed = Find(arg);
                pressed.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                // The release arrives half a second of game time after the press.
                World.RunSeconds(0.5f);
                pressed.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                break;
            case "drag":
                // the mouse is pressed mid-screen, moved by that much and let go; the object gets OnDrag on the way
                string[] drag = arg.Split(' ');
                // "drag Slider 40" gives a delta of (40, 0); with no x the command fails and is
                // reported.
                Vector2 delta = new Vector2(Number(drag[1]), drag.Length > 2 ? Number(drag[2]) : 0f);
                GameObject dragged = Find(drag[0]);
                // The button is down at the screen centre for one frame before OnDrag, then the
                // pointer moves by the delta for one more frame; the frames after the release run
                // only in the next Show.
                Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
                Input.SetMouseButton(0, true);
                World.Step();
                dragged.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
                Input.mousePosition += new Vector3(delta.x, delta.y, 0f);
                World.Step();
                Input.SetMouseButton(0, false);
                break;
            case "key":
                // Parsed case-insensitively, so "key escape" gives KeyCode.Escape; the key is down
                // for exactly one frame.
                KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), arg, true);
                Input.SetKey(key, true);
                World.Step();
                Input.SetKey(key, false);
                break;
            case "axis":
                string[] axis = arg.Split(' ');
                // No frame runs here, so the new value is first seen in the frames that Show runs
                // next.
                Input.SetAxis(axis[0], Number(axis[1]));
                break;
            case "touch":
                // a finger held on the screen at that point (pixels from the bottom left) for that long, then lifted
                string[] touch = arg.Split(' ');
                Vector2 point = new Vector2(Number(touch[0]), Number(touch[1]));
                Input.SetTouch(0, point, TouchPhase.Began);
                World.RunSeconds(Number(touch[2]));
                Input.SetTouch(0, point, TouchPhase.Ended);
                break;
            case "tilt":
                // Only x is set and y and z become zero; no frame runs here either.
                Input.SetAcceleration(new Vector3(Number(arg), 0f, 0f));
                break;
            case "type":
                string[] typed = arg.Split(new[] { ' ' }, 2);
                // An object without a UIInput gets null here, so the command fails with a null
                // reference and is reported; with no text the field is emptied and still
                // submitted.
                UIInput field = Find(typed[0]).GetComponent<UIInput>();
                field.value = typed.Length > 1 ? typed[1] : "";
                field.Submit();
                break;
            case "wait":
                // "wait 2" runs two seconds here and Show then adds its half second, 2.5 seconds
                // in all.
                World.RunSeconds(Number(arg));
                return;
            default:
                throw new ArgumentException("unknown command: " + words[0]);
        }
    }

    static float Number(string text)
    {
        // Invariant culture, so "0.5" parses the same whatever the machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    // an object by its path, or by the end of its path (its name) where only one active object has it
    public static GameObject Find(string path)
    {
        // Every root is searched and exactly one match is required: "OK" under two different
        // panels fails, while "PanelA/OK" picks one.
        List<GameObject> found = new List<GameObject>();
        foreach (GameObject root in World.Roots)
        {
            Collect(root.transform, "", path, found);
        }
        if (found.Count != 1)
        {
            throw new ArgumentException(found.Count == 0 ? "nothing on the screen is called " + path : path + " names " + found.Count + " objects; give its path");
        }
        return found[0];
    }

    static void Collect(Transform t, string parentPath, string wanted, List<GameObject> found)
    {
        // An inactive object and everything under it are neither matched nor searched, which
        // agrees with what Show prints.
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        // Roots keep their bare name; only objects below a root can get a rank from Segment.
        string path = parentPath.Length == 0 ? t.name : parentPath + "/" + Segment(t);
        // The slash makes the match cover whole segments: "OK" matches "Root/Panel/OK" but not
        // "Root/Panel/BOK".
        if (path == wanted || path.EndsWith("/" + wanted))
        {
            found.Add(t.gameObject);
        }
        foreach (Transform child in t)
        {
            Collect(child, path, wanted, found);
        }
    }

    // an object's name in a path; one that an earlier shown sibling has too gets its rank: Item, Item[2], Item[3] ...
    static string Segment(Transform t)
    {
        // Only earlier active siblings with the same name are counted: siblings Item (inactive),
        // Item, Item are named Item and Item[2].
        int rank = 1;
        foreach (Transform sibling in t.parent)
        {
            if (sibling == t)
            {
                break;
            }
            if (sibling.gameObject.activeSelf && sibling.name == t.name)
            {
                rank++;
            }
        }
        return rank == 1 ? t.name : t.name + "[" + rank + "]";
    }

    /// <summary>
    /// The number of World.Errors entries already printed; it persists between calls, so each error
    /// is printed once.
    /// </summary>
    static int errorsShown;

    // runs half a second of game time and prints the screen
    public static void Show()
    {
        World.RunSeconds(0.5f);
        for (; errorsShown < World.Errors.Count; errorsShown++)
        {
            Console.WriteLine("! " + World.Errors[errorsShown].GetType().Name + ": " + World.Errors[errorsShown].Message);
        }
        Console.WriteLine("--- screen ---");
        foreach (GameObject root in World.Roots)
        {
            foreach (string line in Lines(root.transform, 0, ""))
            {
                Console.WriteLine(line);
            }
        }
        Console.WriteLine("--------------");
    }

    static List<string> Lines(Transform t, int depth, string parentPath)
    {
        List<string> lines = new List<string>();
        if (!t.gameObject.activeSelf)
        {
            return lines;
        }
        string path = parentPath.Length == 0 ? t.name : parentPath + "/" + Segment(t);
        // Children are rendered first so that this object knows whether anything under it will be
        // printed.
        foreach (Transform child in t)
        {
            lines.AddRange(Lines(child, depth + 1, path));
        }
        UILabel label = t.GetComponent<UILabel>();
        bool shows = label != null && label.enabled && !string.IsNullOrEmpty(label.text);
        bool clickable = Clickable(t.gameObject);
        // An object with nothing of its own still gets a line when a descendant printed, so the
        // indentation keeps the tree's shape.
        if (shows || clickable || lines.Count > 0)
        {
            string text = new string(' ', depth * 2) + t.name;
            if (clickable)
            {
                text += " [click]";
            }
            UIToggle toggle = t.GetComponent<UIToggle>();
            if (toggle != null && toggle.value)
            {
                // a checked box, the chosen tab of a group
                text += " [on]";
            }
            if (shows)
            {
                text += " \"" + NGUIText.StripSymbols(label.text).Replace("\n", " ") + "\"";
                if (label.color != Color.white)
                {
                    // the game marks states (a switch that is on, a greyed choice) by the text's colour
                    text += " {" + ((int)(label.color.r * 255)).ToString("x2") + ((int)(label.color.g * 255)).ToString("x2") + ((int)(label.color.b * 255)).ToString("x2") + "}";
                }
            }
            if (shows || clickable)
            {
                // Only lines that show text or can be clicked get the path, which is the form that
                // click and the other commands accept.
                text += "   (" + path + ")";
            }
            lines.Insert(0, text);
        }
        return lines;
    }

    static bool Clickable(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        // Clickable means a listener with a click or press handler, a UIButton with at least one
        // onClick entry, or any UIToggle, whether checked or not.
        if (listener != null && (listener.onClick != null || listener.onPress != null))
        {
            return true;
        }
        UIButton button = go.GetComponent<UIButton>();
        if (button != null && button.onClick.Count > 0)
        {
            return true;
        }
        return go.GetComponent<UIToggle>() != null;
    }
}
