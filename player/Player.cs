// The start: a console player that does Unity's part for the two games over the engine stand-in
// in stubs/. It loads scene 0 of the game, then reads one command a line and passes on taps, keys,
// touches, animation events and time; after each it prints what changed and the buttons that can
// be tapped now.
using System;
using System.Globalization;
using System.Linq;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static void Main(string[] args)
    {
        if (args.Length != 1 || !Scenes.Games.Contains(args[0]))
        {
            Console.WriteLine("usage: dotnet run --project player -- burger|pizza");
            return;
        }
        Start(args[0]);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start(string game)
    {
        Scenes.game = game;
        SceneManager.sceneLoaded -= Scenes.Build;
        SceneManager.sceneLoaded += Scenes.Build;
        SceneManager.LoadScene(0);
        Command("wait 0");
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var shown = Object.FindObjectsOfType<GameObject>(true).ToDictionary(o => o, o => o.activeSelf);
        float seconds = 0, x, y;
        switch (words.Length > 0 ? words[0] : "")
        {
            case "tap" when words.Length == 2:
                Tap(words[1]);
                break;
            case "wait" when words.Length == 2 && Number(words[1], out seconds):
                break;
            case "back" when words.Length == 1:
                Input.Press(KeyCode.Escape);
                break;
            case "touch" when words.Length == 3 && Number(words[1], out x) && Number(words[2], out y):
                Input.Touch(x, y);
                break;
            case "event" when words.Length == 3:
                var target = GameObject.Find(words[1]);
                if (target)
                {
                    target.SendMessage(words[2]);
                }
                else
                {
                    Console.WriteLine($"no object {words[1]}");
                }
                break;
            default:
                Console.WriteLine($"unknown command: {line}");
                return;
        }
        // Two frames at least: the first takes the tap, key or touch and ends with any scene load,
        // the second starts the new scene's scripts.
        Engine.Run(Math.Max(seconds, 2 * Engine.FrameTime));
        foreach (var change in shown.Where(s => s.Key && s.Key.activeSelf != s.Value))
        {
            Console.WriteLine($"{(change.Value ? "hidden" : "shown")} {change.Key.name}");
        }
        Console.WriteLine("buttons: " + string.Join(" ", Object.FindObjectsOfType<Button>(false)
            .Where(b => b.interactable).Select(b => b.name)));
    }

    static bool Number(string word, out float value) =>
        float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    // A tap goes through only on a button that is shown and interactable, as on a screen.
    static void Tap(string name)
    {
        var button = Object.FindObjectsOfType<Button>(true).FirstOrDefault(b => b.name == name);
        if (!button)
        {
            Console.WriteLine($"no button {name}");
        }
        else if (!button.gameObject.activeSelf)
        {
            Console.WriteLine($"{name} is hidden");
        }
        else if (!button.interactable)
        {
            Console.WriteLine($"{name} is locked");
        }
        else
        {
            button.onClick.Invoke();
        }
    }
}
