// The jobs of the match: team selection, instructions, the shoot-out, the results and the yes/no
// screen, with the rules that they rest on.
using System;
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
    /// <summary>
    /// This gives the index in Teams of the named object's text, or -1 when that text is not a
    /// team.
    /// </summary>
    static int Team(string text) => Array.IndexOf(Scenes.Teams, Text(text));

    static void Press(int side, bool next)
    {
        // Side 1's buttons are at x 0.15 and side 2's at x 0.8; next is lower down at y 0.65, and
        // previous is at y 0.4.
        Click(side == 1 ? 0.15f : 0.8f, next ? 0.65f : 0.4f);
        Frame();
    }

    /// <summary>Steps both sides forward from the scene's 0 and 1 to the given teams.</summary>
    static void Select(int poz1, int poz2)
    {
        // With poz1 at 1, side 1 would have to step onto side 2's team 1, so side 2 first moves on
        // to 2.
        if (poz1 == 1) Press(2, true);
        // Each loop presses until the index matches, and fails after 31 presses, which is a full
        // turn through the teams.
        for (int i = 0; Team("you") != poz1; i++, Press(1, true)) Assert.True(i < 31);
        for (int i = 0; Team("opponentTxt") != poz2; i++, Press(2, true)) Assert.True(i < 31);
    }

    [Fact]
    public void TeamSelectionStepsAndSavesTheMatch()
    {
        Start("preGame");
        Frame();
        Assert.Equal("Algeria", Text("you"));
        Assert.Equal("Argentina", Text("opponentTxt"));
        // Previous from Algeria, at index 0, wraps to USA at index 30, and next for side 2 goes
        // from 1 to 2, Australia.
        Press(1, false);
        Press(2, true);
        Assert.Equal("USA", Text("you"));
        Assert.Equal("Australia", Text("opponentTxt"));
        Assert.Equal("flag30", Picture("flag1").texture.name);
        Assert.Equal("kit2", GameObject.Find("new_player2").renderer.material.mainTexture.name);
        Click(0.85f, 0.85f);
        Assert.Equal(30, PlayerPrefs.GetInt("poz1"));
        Assert.Equal(2, PlayerPrefs.GetInt("poz2"));
        // Application.LoadLevel only takes effect at the start of the next frame, so this Frame
        // must run before the level check.
        Frame();
        Assert.Equal("instructions", Level);
    }

    /// <summary>
    /// Each row gives the side, the direction, both starting teams and the expected team. For
    /// example, (1, false, 3, 2, 1) skips 2 because the other side holds it, and (1, false, 0, 30,
    /// 29) wraps from 0 to 30, finds 30 taken and goes on to 29.
    /// </summary>
    [Theory]
    [InlineData(1, false, 3, 5, 2)]
    [InlineData(1, false, 3, 2, 1)]
    [InlineData(1, false, 1, 0, 30)]
    [InlineData(1, false, 0, 5, 30)]
    [InlineData(1, false, 0, 30, 29)]
    [InlineData(1, true, 3, 5, 4)]
    [InlineData(1, true, 3, 4, 5)]
    [InlineData(1, true, 29, 30, 0)]
    [InlineData(1, true, 30, 5, 0)]
    [InlineData(1, true, 30, 0, 1)]
    [InlineData(2, false, 5, 3, 2)]
    [InlineData(2, false, 2, 3, 1)]
    [InlineData(2, false, 0, 1, 30)]
    [InlineData(2, false, 5, 0, 30)]
    [InlineData(2, false, 30, 0, 29)]
    [InlineData(2, true, 5, 3, 4)]
    [InlineData(2, true, 4, 3, 5)]
    [InlineData(2, true, 30, 29, 0)]
    [InlineData(2, true, 5, 30, 0)]
    [InlineData(2, true, 0, 30, 1)]
    public void TeamStepsSkipTheOtherSideAndWrap(int side, bool next, int poz1, int poz2, int stepped)
    {
        Start("preGame");
        Select(poz1, poz2);
        Press(side, next);
        Assert.Equal(side == 1 ? stepped : poz1, Team("you"));
        Assert.Equal(side == 2 ? stepped : poz2, Team("opponentTxt"));
    }

    [Fact]
    public void InstructionsGoToTheGameOnSkipOrAfterFiveSeconds()
    {
        Start("instructions");
        Click(0.9f, 0.1f);
        Frame();
        Assert.Equal("game", Level);

        Start("instructions");
        // 4.9 s is not enough but 5.1 s in total is, so the move to the game comes five seconds
        // into the scene.
        Wait(4.9f);
        Assert.Equal("instructions", Level);
        Wait(0.2f);
        Assert.Equal("game", Level);
    }

    /// <summary>
    /// This is the power indicator's height on the screen, taken from its inset's y as a share of
    /// the screen's height.
    /// </summary>
    static float Meter => Picture("indicatorPower").pixelInset.y / Screen.height;

    /// <summary>Waits for the shoot button and the meter near its middle or its top, shoots, and waits out the kick.</summary>
    static void Kick(bool middle)
    {
        // The test waits up to 400 frames, about 13 s, for the shoot button to be drawn while the
        // meter is within 0.05 of 0.6, or at 0.85 or above.
        for (int i = 0; Drawn("shoot") == null || (middle ? Math.Abs(Meter - 0.6f) > 0.05f : Meter < 0.85f); i++, Frame())
            Assert.True(i < 400);
        Click(0.8f, 0.75f);
        float frozen = Meter;
        Frame();
        Assert.Equal(frozen, Meter);
        // The kick is over once the shoot button is back, or once the level has moved on after the
        // last kick.
        for (int i = 0; Drawn("shoot") == null && Level == "game"; i++, Frame())
            Assert.True(i < 400);
    }

    static Color Dot(int index) => Picture("bulina" + index).color;

    [Fact]
    public void ShootOutScoresByKickParity()
    {
        Start("game");
        Assert.Equal("player1", Picture("selectTeam").texture.name);
        Kick(true);
        // The sides take turns: the first kick's goal counts in oppScore and the fourth kick's in
        // myScore, while the picture switches between player1 and player2 after each kick.
        Assert.Equal(("0", "1"), (Text("myScore"), Text("oppScore")));
        Assert.Equal(Color.green, Dot(0));
        Assert.Equal("player2", Picture("selectTeam").texture.name);

        Kick(false);
        Assert.Equal(Color.red, Dot(1));
        Assert.Equal("player1", Picture("selectTeam").texture.name);

        // A tilt of 0.6 turns a middle shot into a miss, and it stays in force until it is set
        // back to 0.
        Host.Tilt(0.6f);
        Kick(true);
        Assert.Equal(Color.red, Dot(2));
        Host.Tilt(0);
        Kick(true);
        Assert.Equal(Color.green, Dot(3));
        Assert.Equal(("1", "1"), (Text("myScore"), Text("oppScore")));
    }

    [Theory]
    [InlineData(0, 0, 1, "player1", "Brazil 1 - 0 Argentina \n \n \nPlayer1 won the game!")]
    [InlineData(1, 1, 0, "player2", "Brazil 0 - 1 Argentina \n \n \nPlayer2 won the game!")]
    public void LeaderAfterTenKicksEndsTheGame(int scoringKick, int puncte1, int puncte2, string winner, string line)
    {
        Load("game");
        // Teams 4 and 1 are Brazil and Argentina, as the expected line shows, and they are set
        // before the Frame that starts the scripts.
        PlayerPrefs.SetInt("poz1", 4);
        PlayerPrefs.SetInt("poz2", 1);
        Frame();
        // Only one kick is aimed to score. In the row (0, 0, 1), the first kick's goal goes to
        // puncte2 and player1 wins, which shows as Brazil 1 - 0.
        for (int kick = 0; kick < 10; kick++) Kick(kick == scoringKick);
        Frame();
        Assert.Equal("afterGame", Level);
        Assert.Equal((puncte1, puncte2), (PlayerPrefs.GetInt("puncte1"), PlayerPrefs.GetInt("puncte2")));
        Assert.Equal(winner, PlayerPrefs.GetString("winner"));
        Frame();
        Assert.EndsWith(line, Host.Drawn[4].label);
    }

    [Theory]
    [InlineData(10)]
    [InlineData(40)]
    public void LevelScoreAfterEveryTenKicksWhitensTheDotsAndGoesOn(int kicks)
    {
        Start("game");
        for (int kick = 0; kick < kicks; kick++) Kick(false);
        Frame();
        Assert.Equal("game", Level);
        // Ten kicks with no leader whiten every dot, and the next goal lights dot 0 again and
        // counts in oppScore, just as on the first kick.
        for (int dot = 0; dot < 10; dot++) Assert.Equal(Color.white, Dot(dot));
        Kick(true);
        Assert.Equal(Color.green, Dot(0));
        Assert.Equal("1", Text("oppScore"));
    }

    [Theory]
    [InlineData(2, 3, "Brazil 3 - 2 Argentina \n \n \nPlayer1 won the game!")]
    [InlineData(3, 2, "Brazil 2 - 3 Argentina \n \n \nPlayer2 won the game!")]
    public void ResultsNameTheWinnerAndOfferMoreOrPlay(int puncte1, int puncte2, string line)
    {
        Load("afterGame");
        PlayerPrefs.SetInt("poz1", 4);
        PlayerPrefs.SetInt("poz2", 1);
        PlayerPrefs.SetInt("puncte1", puncte1);
        PlayerPrefs.SetInt("puncte2", puncte2);
        Frame();
        // puncte2 is printed first, against Brazil, so puncte1 2 and puncte2 3 read Brazil 3 - 2,
        // with player1 as the winner.
        Assert.Equal("\n\n\n Results \n\n" + line, Host.Drawn[4].label);
        Click(0.2f, 0.8f);
        Assert.Contains("OpenURL http://www.studio.example/android.php\nLogScreen More Games", Printed);
        Click(0.8f, 0.7f);
        Frame();
        Assert.Equal("preGame", Level);
    }

    [Fact]
    public void YesNoScreenLaysOutAndDrawsBothButtons()
    {
        Start("final");
        // These are shares of the 1280 by 720 screen, so FbShare's inset is 128, 432, 1024 and 216
        // in pixels.
        Assert.Equal("0,0,1,1", Fractions(Picture("background1").pixelInset));
        Assert.Equal("0.1,0.6,0.8,0.3", Fractions(Picture("FbShare").pixelInset));
        Assert.True(At(Drawn("no"), 0.1f, 0.6f));
        Assert.True(At(Drawn("yes"), 0.6f, 0.6f));
    }
}
