// The start: does the host's part for the game's scripts. It builds the level named on the
// command line (menu by default), then runs the commands read from standard input, one a line:
// wait S, click X Y, key Escape|Menu, tilt X, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Builders must be registered first, because Host.Load throws ArgumentException for a name it does
// not know, such as a misspelt level argument.
Scenes.Register();
Host.Load(args.Length > 0 ? args[0] : "menu");
// One frame runs before any command, so the new scripts get Awake and Start and show already sees
// a first OnGUI.
Host.Frame(Scenes.Step);

string line;
while (!Host.Quitted && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0 || words[0].StartsWith('#')) continue;
    try
    {
        switch (words[0])
        {
            case "wait":
                // Seconds become whole frames: wait 5 runs round(5 / (1/30)) = 150 frames, while
                // wait 0.01 rounds 0.3 down to no frame at all, and a quit ends the wait early.
                for (int i = 0; i < Math.Round(Number(Word(words, 1)) / Scenes.Step) && !Host.Quitted; i++) Host.Frame(Scenes.Step);
                break;
            case "click":
                // Host clears the click at the end of a frame, so the frame run here gives its
                // OnGUI the only chance to hit a button with it.
                Host.Click(Number(Word(words, 1)), Number(Word(words, 2)));
                Host.Frame(Scenes.Step);
                break;
            case "key":
                // The case must match a KeyCode member, so escape is not read.
                Host.Key(Enum.TryParse(Word(words, 1), out KeyCode key) ? key : throw new FormatException());
                Host.Frame(Scenes.Step);
                break;
            case "tilt":
                // No frame runs here, and the tilt stays for all later frames until it is changed.
                Host.Tilt(Number(Word(words, 1)));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }
    catch (FormatException)
    {
        // Missing words and unreadable numbers end up here, and the line is reported while reading
        // goes on.
        Console.WriteLine("cannot read: " + line);
    }
}

static string Word(string[] words, int index) => index < words.Length ? words[index] : throw new FormatException();

static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static string Fraction(float value, int of) => (value / of).ToString("0.###", CultureInfo.InvariantCulture);

static string Rounded(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);

static void Show()
{
    Console.WriteLine("level " + Application.loadedLevelName);
    foreach (Drawing drawing in Host.Drawn)
    {
        string label = string.IsNullOrEmpty(drawing.label) ? "-" : drawing.label.Replace("\n", "\\n");
        Console.WriteLine($"{drawing.kind} {label} {Fraction(drawing.rect.x, Screen.width)} {Fraction(drawing.rect.y, Screen.height)} "
            + $"{Fraction(drawing.rect.width, Screen.width)} {Fraction(drawing.rect.height, Screen.height)}");
    }
    foreach (GameObject gameObject in Host.Objects)
    {
        if (!string.IsNullOrEmpty(gameObject.guiText.text))
            Console.WriteLine($"text {gameObject.name} {gameObject.guiText.text}");
        GUITexture picture = gameObject.guiTexture;
        Rect inset = picture.pixelInset;
        // Objects with no texture and a zero inset print no texture line.
        if (picture.texture == null && inset.Equals(default(Rect))) continue;
        Color color = picture.color;
        Console.WriteLine($"texture {gameObject.name} {picture.texture?.name ?? "-"} "
            + string.Join(",", new[] { color.r, color.g, color.b, color.a }.Select(Rounded)) + " "
            + $"{Fraction(inset.x, Screen.width)},{Fraction(inset.y, Screen.height)},{Fraction(inset.width, Screen.width)},{Fraction(inset.height, Screen.height)}");
    }
}
