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
        Assert.Contains(string.Format(Sprache.Text(218), 5), Sitzung.Bildschirm());
        Sitzung.Klick("OK");
        Assert.Equal(1, starter.curRound);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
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
