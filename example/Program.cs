// Starts the game in Splash and plays it from commands on standard input, one a line, printing
// the screen after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.Load("Splash");
        Print();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Vector2 At(int i) => new Vector2(float.Parse(words[i]), float.Parse(words[i + 1]));
            switch (words[0])
            {
                case "wait":
                    Engine.Run(float.Parse(words[1]));
                    break;
                case "tap":
                    Play(Touch(TouchPhase.Began, At(1)), Touch(TouchPhase.Ended, At(1)));
                    break;
                case "drag":
                    Play(Touch(TouchPhase.Began, At(1)), Touch(TouchPhase.Moved, At(3)), Touch(TouchPhase.Ended, At(3)));
                    break;
                case "back":
                    Play(KeyCode.Escape);
                    break;
                case "press":
                    Press(words[1]);
                    // A scene load takes effect at the end of the frame: show this one first.
                    if (Engine.pendingScene != null)
                    {
                        Print();
                        Engine.Step();
                    }
                    break;
                default:
                    Console.WriteLine("commands: wait S | tap X Y | drag X1 Y1 X2 Y2 | back | press NAME");
                    continue;
            }
            Print();
        }
    }

    public static Touch Touch(TouchPhase phase, Vector2 position) => new Touch { phase = phase, position = position };

    /// <summary>The on-screen button whose handler is that name: every active object is sent the message.</summary>
    public static void Press(string handler)
    {
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy).ToArray()) o.SendMessage(handler);
    }

    /// <summary>Queues one input (a KeyCode or a Touch) a frame and runs the frames that take them.</summary>
    public static void Play(params object[] inputs)
    {
        foreach (var input in inputs) Input.queued.Enqueue(input);
        while (Input.queued.Count > 0 && !Engine.quit) Engine.Step();
    }

    static void Print()
    {
        Console.WriteLine($"[{Engine.sceneName} {Engine.time:0.00}s]");
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            var text = o.GetComponent<Text>();
            Console.WriteLine($"  {o.name} {o.transform.position}" + (text != null ? $" \"{text.text}\"" : ""));
        }
    }
}
