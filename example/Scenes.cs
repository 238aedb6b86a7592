// The host's part: builds each level's objects and attaches the game's scripts with their
// inspector values, as the scenes of the Unity project would. Textures are blank placeholders
// named after their field or object.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// One frame of game time is 1/30 s, and Program's wait turns seconds into frames of this
    /// length.
    /// </summary>
    public const float Step = 1 / 30f;

    /// <summary>
    /// There are 31 teams, and a team's index is the number the selection stores. Through Textures,
    /// that index picks the flag and kit of the same number, so USA, at index 30, has flag30.
    /// </summary>
    public static readonly string[] Teams =
    {
        "Algeria", "Argentina", "Australia", "Belgium", "Brazil", "Cameroon", "Chile", "Colombia", "Costa Rica",
        "Croatia", "Ecuador", "England", "France", "Germany", "Ghana", "Greece", "Honduras", "Iran", "Italy",
        "Ivory Coast", "Japan", "Mexico", "Netherlands", "Nigeria", "Portugal", "Russia", "South Korea", "Spain",
        "Switzerland", "Uruguay", "USA",
    };

    /// <summary>
    /// These are the names Application.LoadLevel and Host.Load look up, and registering a name
    /// again replaces its builder.
    /// </summary>
    public static void Register()
    {
        Host.Register("menu", Menu);
        Host.Register("preloader", Preloader);
        Host.Register("preGame", PreGame);
        Host.Register("instructions", Instructions);
        Host.Register("game", Game);
        Host.Register("afterGame", AfterGame);
        Host.Register("final", Final);
    }

    public static void Menu()
    {
        New("ui").AddComponent<g>().removeAds = Tex("removeAds");
        exit exit = New("exit").AddComponent<exit>();
        exit.t = Tex("t");
        exit.yes = Tex("yes");
        exit.no = Tex("no");
        exit.backg = Tex("backg");
        Picture("background1");
        Picture("titlu");
        GameObject control = New("control");
        controlUnit1 menu = control.AddComponent<controlUnit1>();
        menu.play = Tex("play");
        menu.more = Tex("more");
        control.AddComponent<inceput>();
        control.AddComponent<destroyads>();
    }

    public static void Preloader()
    {
        icon icon = New("icon").AddComponent<icon>();
        icon.background = Tex("background");
        icon.close = Tex("close");
        icon.prBackground = Tex("prBackground");
        notifOff notif = New("notif").AddComponent<notifOff>();
        notif.close = Tex("close");
        notif.notify = Tex("notify");
        notif.back = Tex("back");
        notif.applicationID = "com.studio.worldCup2014";
        New("control").AddComponent<prel>();
    }

    public static void PreGame()
    {
        // These are bare objects with no script; the tests read what the control object's script
        // sets on them, such as flag1's texture and new_player2's kit.
        New("player");
        New("player2");
        Picture("selectTeam");
        Picture("opponent");
        New("flag1");
        New("flag2");
        New("you");
        New("opponentTxt");
        New("new_player");
        New("new_player2");
        controlUnit select = New("control").AddComponent<controlUnit>();
        select.prev = Tex("prev");
        select.next = Tex("next");
        select.advance = Tex("advance");
        // These are thirty-one textures each, flag0 to flag30 and kit0 to kit30, one for each
        // entry of Teams.
        select.flags1 = Textures("flag", 31);
        select.clothes1 = Textures("kit", 31);
        select.country = Teams;
        // Its comment wants the two sides never equal.
        select.poz2 = 1;
    }

    public static void Instructions()
    {
        foreach (string name in new[] { "background1", "Instructions", "instructions1", "instructions2", "instructions3", "tilt" })
            Picture(name);
        New("control").AddComponent<ControlUnit5>().skip = Tex("skip");
    }

    public static void Game()
    {
        New("player");
        New("keeper");
        New("new_player");
        New("new_keeper");
        foreach (string name in new[] { "indicatorPower", "powerBar", "tabela", "selectTeam" })
            Picture(name);
        foreach (string name in new[] { "me", "opponent" })
            New(name);
        foreach (string name in new[] { "myScore", "oppScore" })
            New(name).guiText.text = "0";
        for (int i = 0; i < 10; i++)
            Picture("bulina" + i).tag = "bulina";
        // The four boxes stand in the plane x -1.15 and tile the goal's face. The goal mouth spans
        // y 0.5 to 3.0 and z -5.275 to 1.925, the first miss lies above it from y 3.0, and the
        // other two lie at either side, meeting it at z -5.275 and 1.925. An edge they share lies
        // in both boxes, since Host counts an edge as inside.
        Goal("gol", 1.75f, -1.675f, 2.5f, 7.2f);
        Goal("miss", 11.5f, -1.675f, 17, 30);
        Goal("miss", 1.75f, -10.275f, 2.5f, 10);
        Goal("miss", 1.75f, 6.925f, 2.5f, 10);
        GameObject ball = New("ball");
        // The ball starts 7.35 units in front of the goal plane, level with the goal's centre in
        // z. Its script makes it the only object in this scene that Host tests against the boxes.
        ball.transform.position = new Vector3(6.203284f, 0.7276797f, -1.675046f);
        controlUnit2 shootout = ball.AddComponent<controlUnit2>();
        shootout.shoot = Tex("shoot");
        shootout.player1 = Tex("player1");
        shootout.player2 = Tex("player2");
        shootout.keeper1 = Tex("keeper1");
        shootout.keeper2 = Tex("keeper2");
        shootout.countries = Teams;
        shootout.suits = Textures("kit", 31);
        // These are two keeper kits, keeperKit0 and keeperKit1, alongside the 31 player kits.
        shootout.ksuits = Textures("keeperKit", 2);
        shootout.animatii = new[] { "central_catch", "high_catch", "left_catch", "low_catch", "long_right_catch", "high_right_catch" };
    }

    public static void AfterGame()
    {
        Picture("background1");
        controlUnit3 results = New("control").AddComponent<controlUnit3>();
        results.countries = Teams;
        results.play = Tex("play");
        results.more = Tex("more");
    }

    public static void Final()
    {
        Picture("background1");
        Picture("FbShare");
        ControlUnit4 final = New("control").AddComponent<ControlUnit4>();
        final.no = Tex("no");
        final.yes = Tex("yes");
    }

    static GameObject New(string name) => new GameObject(name);

    /// <summary>
    /// This makes a blank texture that carries only its name, and the tests and show tell textures
    /// apart by that name.
    /// </summary>
    static Texture2D Tex(string name) => new Texture2D { name = name };

    /// <summary>
    /// For example, ("kit", 31) gives kit0 to kit30, in order.
    /// </summary>
    static Texture[] Textures(string name, int count) => Enumerable.Range(0, count).Select(i => (Texture)Tex(name + i)).ToArray();

    /// <summary>An object shown by its GUI texture.</summary>
    static GameObject Picture(string name)
    {
        GameObject picture = New(name);
        // Only the texture is set here; the inset stays zero and the colour stays the default grey
        // until a script changes them.
        picture.guiTexture.texture = Tex(name);
        return picture;
    }

    /// <summary>A goal box at x -1.15, 0.5 deep.</summary>
    static void Goal(string name, float y, float z, float height, float width)
    {
        GameObject goal = New(name);
        goal.transform.position = new Vector3(-1.15f, y, z);
        // The size is the box's full extent around its position, so Host uses half of it: the goal
        // box reaches 0.25 either way in x, 1.25 in y and 3.6 in z.
        goal.AddComponent<BoxCollider>().size = new Vector3(0.5f, height, width);
    }
}
