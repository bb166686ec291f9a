using UnityEngine;
using Xunit;

/// <summary>The goal-wall and penalty game in the match scene, through the start.</summary>
public class TorwandTests
{
    /// <summary>Ten balls from the penalty spot and the 16 m places, every other one aimed beside the goal: the
    /// goal trigger counts the ones aimed in, and the result screen shows the count.</summary>
    [Fact]
    public void TorwandTrainingZaehltDieBaelleImTor()
    {
        Sitzung.NeueKarriere();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        BueroMenue.Waehlen(0, 447);                           // sport: the goal-wall training
        GameStarter starter = Spielengine();
        for (int ball = 0; ball < 10; ball++)
        {
            Schiessen(starter, ball % 2 == 0 ? 960 : 1500, 480);
            // The scoreboard's ball turns green for a goal, red for a miss, when the ball is judged.
            UnityEngine.UI.Image bild = starter.grpBaelle[ball / 5].transform.GetChild(ball % 5).GetComponent<UnityEngine.UI.Image>();
            Sitzung.Warten(() => bild.color.a == 1f, 400);
            Assert.True(bild.color == (ball % 2 == 0 ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1)), "ball " + ball);
        }
        Assert.True(starter.szenenManager.Abschlag);           // the balls aimed wide went out
        Assert.Contains("Treffer: 5 von 10", Sitzung.Bildschirm());   // the result notice with the goal count
        Sitzung.Klick("OK");
        Assert.Equal(1, starter.curRound);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    /// <summary>The keeper training (the office's door to it): a penalty aimed at the goal, which the keeper holds
    /// (no trained shooter beats him), is no goal.</summary>
    [Fact]
    public void TorwartHaeltDenElfmeter()
    {
        Sitzung.NeueKarriere();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.torwartTraining);
        GameStarter starter = Spielengine();
        Schiessen(starter, 960, 480);
        UnityEngine.UI.Image bild = starter.grpBaelle[0].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
        Sitzung.Warten(() => bild.color.a == 1f, 400);
        Assert.Equal(new Color(1, 0, 0, 1), bild.color);
        Assert.True(starter.goalKeeperAI_Mixamo.TorBlock.activeSelf);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    /// <summary>A new career's tutorial (on, at its office step): the goal-wall training from the sport menu, the
    /// first notice's OK, and step 3 ([TextTut 4]) that waits for the shoot button.</summary>
    [Fact]
    public void TutorialGehtMitDemSchussknopfWeiter()
    {
        Sitzung.NeueKarriere();
        Einstellungen.instance.TTutorial = 1;
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        BueroMenue.Entsperren();
        Sitzung.Klick(Sprache.Text(24));
        Sitzung.Befehl("clickat 652 20");                     // the sport tab
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(447));
        Spielengine();
        Sitzung.Klick(Sprache.TextTut(0));
        Assert.Contains(Sprache.TextTut(4), Sitzung.Bildschirm());
        Sitzung.Klick("Schießen");
        Assert.Equal(4, Einstellungen.instance.TTutorial);
        Assert.DoesNotContain(Sprache.TextTut(4), Sitzung.Bildschirm());
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    /// <summary>The tutorial's tips after the practice game (step 12 on, on the training pitch): one Escape closes one tip.</summary>
    [Fact]
    public void EinEscapeSchliesstNurEinenTippDesTutorials()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Einstellungen.instance.TTutorial = 12;
        Sitzung.Befehl("frames 5");
        Assert.Contains(Sprache.TextTut(12), Sitzung.Bildschirm());
        Sitzung.Befehl("key Escape");
        Sitzung.Befehl("frames 5");
        Assert.Equal(13, Einstellungen.instance.TTutorial);
    }

    static GameStarter Spielengine()
    {
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine && GameStarter.instance != null);
        Sitzung.Befehl("frames 30");
        return GameStarter.instance;
    }

    /// <summary>One ball as the user shoots it: the shoot button, the run-up, the mouse held on the point (screen
    /// pixels) until the power gauge is nearly full, and a second click when the direction gauge stands straight.</summary>
    static void Schiessen(GameStarter starter, int x, int y)
    {
        Sitzung.Klick("Schießen");
        Sitzung.Warten(() => starter.playerManager.curMode == PlayerManager.PLAYERMODE.LADEN, 1000);
        ShootButtonAction knopf = starter.aimingManager.shootButtonAction;
        for (int i = 0; i < 200 && knopf.progressPower.fillAmount < 0.45f; i++) Sitzung.Befehl($"clickat {x} {y}");
        Sitzung.Warten(() => knopf.progressDirection.fillAmount >= 0.21f, 200);
        Sitzung.Befehl($"clickat {x} {y}");
    }
}
