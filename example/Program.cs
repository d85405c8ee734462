using System;
using System.Globalization;
using Assets.Code.States;
using UnityEngine;

/// <summary>
/// Does the engine's part: puts the StateManager on a GameObject, calls its Awake and Start, then
/// runs one frame for each line of standard input until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        StateManager manager = Begin();
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            Frame(manager, line);
        }
    }

    public static StateManager Begin()
    {
        StateManager manager = new GameObject("StateManager").AddComponent<StateManager>();
        manager.gameObject.SendMessage("Awake");
        manager.gameObject.SendMessage("Start");
        return manager;
    }

    /// <summary>
    /// One frame: the line's input (`space`, `t`, `click X Y`, `camera Z` or empty), then Update
    /// and OnGUI.
    /// </summary>
    public static void Frame(StateManager manager, string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x, y;
        Input.releasedKey = null;
        Input.click = null;
        if (line == "space")
        {
            Input.releasedKey = KeyCode.Space;
        }
        else if (line == "t")
        {
            Input.releasedKey = KeyCode.T;
        }
        else if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], CultureInfo.InvariantCulture, out x)
            && float.TryParse(words[2], CultureInfo.InvariantCulture, out y))
        {
            Input.click = new Vector3(x, y, 0);
        }
        else if (words.Length == 2 && words[0] == "camera" && float.TryParse(words[1], CultureInfo.InvariantCulture, out x))
        {
            Camera.main.gameObject.transform.position = new Vector3(0, 0, x);
        }
        else if (line != "")
        {
            Console.WriteLine("Unknown input: " + line);
        }
        manager.gameObject.SendMessage("Update");
        manager.gameObject.SendMessage("OnGUI");
    }
}
