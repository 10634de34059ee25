// Tests of each job of the game, driving frames through the start's scenes and input lines.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JuegoTests
{
    /// <summary>
    /// Engine and input state are static and shared between tests, so they run one at a time; each
    /// test resets the quit flag and registers the scenes again.
    /// </summary>
    public JuegoTests()
    {
        Application.hasQuit = false;
        Escenas.Registrar();
    }

    static void Segundos(double segundos)
    {
        // Seconds become whole frames of Time.deltaTime, 0.02 s: 4.9 s is 245 frames.
        Program.Jugar("wait " + (int)Math.Round(segundos / Time.deltaTime));
    }

    static bool Visible(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<Renderer>().enabled;
    }

    static string Sprite(string nombre)
    {
        var sprite = GameObject.Find(nombre).GetComponent<SpriteRenderer>().sprite;
        return sprite == null ? null : sprite.name;
    }

    static float Zoom()
    {
        return GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize;
    }

    static string Clip()
    {
        // Assumes some clip has played; otherwise playing is null and this throws.
        return GameObject.Find("fabio").GetComponent<AudioSource>().playing.name;
    }

    /// <summary>
    /// The combo on a board, read from its slots as a player would.
    /// </summary>
    static string Leer(string sufijo)
    {
        string combo = "";
        // Slots are read in order up to the first empty one, each sprite name being one letter.
        for (int i = 1; i <= 6 && Sprite("btn" + i + sufijo) != null; i++) combo += Sprite("btn" + i + sufijo);
        return combo;
    }

    static void Teclear(string combo)
    {
        foreach (char letra in combo)
        {
            // A frame with nothing held follows each letter, because a button held on two frames
            // in a row counts as pressed only on the first, so a repeated letter would be lost.
            Program.Jugar(letra.ToString());
            Program.Jugar("wait 1");
        }
    }

    /// <summary>
    /// The level, with the player walked into the first character's zone.
    /// </summary>
    static void AlGrito()
    {
        Engine.Load("saxo lvl1");
        // At the 0.06 per frame the walking test expects, 45 frames reach x 2.7, within 1.5 of the
        // zone at 4.
        Program.Jugar("right 45");
    }

    [Fact]
    public void TitleButtonsLoadAScene_StayOnAnUnknownOne_AndQuit()
    {
        Engine.Load("titulo");
        Program.Jugar("click nowhere");
        Assert.Equal("titulo", Engine.scene);
        Program.Jugar("click controls");
        Assert.Equal("controls", Engine.scene);
        // The controls scene has no title object, so the title is reloaded before clicking quit.
        Engine.Load("titulo");
        Program.Jugar("click quit");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void ControlsAndEndgameGoOnAfterTheirWaits()
    {
        Engine.Load("controls");
        Segundos(3);
        Assert.Equal("controls", Engine.scene);
        // 3 s is 150 frames; the scene is expected to change on the next one.
        Program.Jugar("wait 1");
        Assert.Equal("saxo lvl1", Engine.scene);
        Engine.Load("endgame");
        Segundos(10);
        Assert.Equal("endgame", Engine.scene);
        Program.Jugar("wait 1");
        Assert.Equal("credits_final", Engine.scene);
    }

    [Fact]
    public void LevelStartsWithScore50()
    {
        Engine.Load("saxo lvl1");
        // Load only sends Awake; Start runs in the first frame.
        Program.Jugar("wait 1");
        Assert.Equal("Score: 50", GameObject.Find("score").GetComponent<Text>().text);
    }

    [Fact]
    public void WalkingMovesAndAnimatesThePlayer_TheCameraFollows_LBPullsItBack()
    {
        Engine.Load("saxo lvl1");
        var anim = GameObject.Find("fabio").GetComponent<Animator>();
        Program.Jugar("right 10");
        Assert.True(anim.GetBool("caminar"));
        Assert.Contains("fabio x 0.60, camera x 0.60", Program.Estado());
        Program.Jugar("left 5");
        Assert.True(anim.GetBool("caminaratras"));
        Assert.Contains("fabio x 0.30, camera x 0.30", Program.Estado());
        Program.Jugar("wait 1");
        Assert.False(anim.GetBool("caminar") || anim.GetBool("caminaratras"));
        GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 3;
        Program.Jugar("LB");
        Assert.Equal(4, Zoom());
    }

    [Fact]
    public void EnteringAZoneShowsTheUnsolvedMarkers_LeavingHidesThem()
    {
        AlGrito();
        Assert.True(Visible("button_question") && Visible("button_question1") && Visible("button_question2"));
        // Ten frames left bring Fabio to 2.1, 1.9 from the zone, so it is left; ten right bring
        // him back.
        Program.Jugar("left 10");
        Assert.False(Visible("button_question") || Visible("button_question1") || Visible("button_question2"));
        Program.Jugar("right 10");
        Program.Jugar("Start");
        Teclear(Leer(""));
        Program.Jugar("left 10");
        Program.Jugar("right 10");
        Assert.False(Visible("button_question"));
        Assert.True(Visible("button_question1"));
    }

    [Fact]
    public void StartZoomsIn_ShowsTheComboAndPlaysTheClip_TheBoardHidesAfterItsTime()
    {
        AlGrito();
        Program.Jugar("LB");
        // LB is still held from the line before, so only Start is a fresh press here.
        Program.Jugar("LB Start");
        Assert.Equal(2.5f, Zoom());
        Assert.Equal("grito", Clip());
        Assert.True(Visible("tabla") && Visible("btn1"));
        Assert.Matches("^[waves]{4,6}$", Leer(""));
        Segundos(4.9);
        Assert.True(Visible("tabla"));
        // Time is kept in whole milliseconds, so the board goes exactly at 5 s, 250 frames.
        Segundos(0.1);
        Assert.False(Visible("tabla") || Visible("btn1"));

        Teclear(Leer(""));
        ScoreManager.score = 75;
        // 75 frames more take Fabio from 2.7 to 7.2, out of the first zone and 0.8 from the one at
        // 8.
        Program.Jugar("right 75");
        Program.Jugar("Start");
        Segundos(1.9);
        Assert.True(Visible("tabla2"));
        Segundos(0.1);
        Assert.False(Visible("tabla2"));
    }

    [Fact]
    public void TheRightComboScores3AKeyAndSolves_AWrongOneCosts5AKeyAndCanBeRetried()
    {
        AlGrito();
        ScoreManager.score = 75;
        Program.Jugar("Start");
        string combo = Leer("");
        // A wrong combo of the same length: only the first letter is changed.
        string otro = (combo[0] == 'w' ? "a" : "w") + combo.Substring(1);
        Teclear(otro);
        Assert.Equal(75 - 5 * combo.Length, ScoreManager.score);
        Assert.Equal("fail", Clip());
        Segundos(1);
        Assert.Equal("fondoclip", Clip());
        Assert.Equal("grt1", Sprite("grito"));

        Program.Jugar("LB");
        Program.Jugar("Start");
        Segundos(1);
        Assert.Equal("grito", Clip());
        Assert.True(Visible("tabla"));
        combo = Leer("");
        int antes = ScoreManager.score;
        Teclear(combo);
        Assert.Equal(antes + 3 * combo.Length, ScoreManager.score);
        Assert.Equal("grito2", Sprite("grito"));
        Assert.Equal(4, Zoom());
        Program.Jugar("Start");
        Assert.Equal(4, Zoom());
        Assert.False(Visible("tabla"));
    }

    [Fact]
    public void WithoutAnAnswerTheChallengeEndsAfterItsTimeLimit()
    {
        AlGrito();
        ScoreManager.score = 75;
        Program.Jugar("Start");
        // 495 frames stay under the 10 s limit and 10 more pass it; the second try is expected to
        // end after 5 s.
        Segundos(9.9);
        Assert.Equal(2.5f, Zoom());
        Segundos(0.2);
        Assert.Equal(4, Zoom());
        Program.Jugar("Start");
        Assert.Equal(2.5f, Zoom());
        Segundos(4.9);
        Assert.Equal(2.5f, Zoom());
        Segundos(0.2);
        Assert.Equal(4, Zoom());
        Assert.False(Visible("tabla"));
    }

    [Fact]
    public void TheFinalChallenge_WavesEndsTheGame_AMissStartsEverythingOver()
    {
        AlGrito();
        Program.Jugar("Start");
        Teclear(Leer(""));
        // 200 frames take Fabio from 2.7 to 14.7, 1.3 from the final zone at 16.
        Program.Jugar("right 200");
        Program.Jugar("Start");
        Assert.Equal("waves", Leer("4"));
        Teclear("wavew");
        Assert.Equal(1 - 5 * 5, ScoreManager.score);
        Assert.Equal("grt1", Sprite("grito"));
        // Walking back to 2.7 puts him in the first zone again.
        Program.Jugar("left 200");
        Program.Jugar("Start");
        Assert.True(Visible("tabla"));

        Engine.Load("saxo lvl1");
        // From a fresh load, 260 frames reach 15.6, inside the final zone without solving the
        // others.
        Program.Jugar("right 260");
        Program.Jugar("Start");
        Teclear("waves");
        Assert.Equal("endgame", Engine.scene);
    }
}
