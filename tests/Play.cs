// Drives the example's scenes as a user would, then reads what the game drew and printed.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    static StringWriter printed = new StringWriter();

    static Play() => Scenes.Register();

    /// <summary>Builds the level on a new run; its scripts start with the first frame.</summary>
    public static void Load(string level)
    {
        printed = new StringWriter();
        Console.SetOut(printed);
        Host.Load(level);
    }

    public static void Start(string level)
    {
        Load(level);
        Frame();
    }

    public static void Frame() => Host.Frame(Scenes.Step);

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Scenes.Step); i++) Frame();
    }

    public static void Click(float x, float y)
    {
        Host.Click(x, y);
        Frame();
    }

    public static void Key(KeyCode key)
    {
        Host.Key(key);
        Frame();
    }

    public static string Printed => printed.ToString();

    public static string Level => Application.loadedLevelName;

    public static Drawing Drawn(string label) => Host.Drawn.FirstOrDefault(d => d.label == label);

    /// <summary>Whether the drawing's top-left corner lies at these fractions of the screen.</summary>
    public static bool At(Drawing drawing, float x, float y) =>
        Math.Abs(drawing.rect.x / Screen.width - x) < 0.001f && Math.Abs(drawing.rect.y / Screen.height - y) < 0.001f;

    /// <summary>x, y, width and height as fractions of the screen, as the start shows them.</summary>
    public static string Fractions(Rect rect) => FormattableString.Invariant(
        $"{rect.x / Screen.width:0.###},{rect.y / Screen.height:0.###},{rect.width / Screen.width:0.###},{rect.height / Screen.height:0.###}");

    public static string Text(string name) => GameObject.Find(name).guiText.text;

    public static GUITexture Picture(string name) => GameObject.Find(name).guiTexture;
}
