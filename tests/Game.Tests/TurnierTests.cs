using System.Linq;
using Xunit;

public class TurnierTests
{
    /// <summary>The historical tournament 1954 from the start screen: it loads into its office, its
    /// groups show, its match days are played (the user's through the ticker) until the group table
    /// moves and the knockout round is drawn.</summary>
    [Fact]
    public void WM1954SpieltGruppenphaseBisZurKORunde()
    {
        Sitzung.Starten();
        Einstellungen.instance.TTutorial = 99;
        Sitzung.Klick(Sprache.Text(8));                     // Neues Trainerleben
        Sitzung.Klick(Sprache.Text(18));                    // Historisches Turnier
        Sitzung.Befehl("clickat 1256 386");                 // the tournament selector's arrow: 1954
        Sitzung.Klick(Sprache.Text(20));                    // Weiter: the tournament file loads
        Sitzung.Warten(() => !LoadClass.isLoading);
        Sitzung.Befehl("type Max");
        Sitzung.Befehl("clickat 930 243");
        Sitzung.Befehl("type Muster");
        for (int i = 0; i < 4; i++) Sitzung.Klick(Sprache.Text(20));   // skills, properties, team, office
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        Sitzung.Befehl("frames 5");
        Assert.Contains("Weltmeisterschaft 1954", Sitzung.Bildschirm());
        Pokal wm = Turnier.m_Pokal;
        Assert.Equal(16, wm.m_Teilnehmer.Count);

        Sitzung.Klick(Sprache.Text(496));                   // the tournament's dialog
        Sitzung.Befehl("clickat 1460 218");                // its table toggle: the first group
        Assert.Contains("Jugoslawien", Sitzung.Bildschirm());
        Sitzung.Befehl("key Escape");
        Sitzung.Befehl("frames 5");

        Sitzung.ZumTrainingsplatz();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        System.Func<bool> vorspiel = () => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel;
        System.Func<bool> ko = () => wm.m_RundenTeilnehmer.Count >= 2;
        // The group table counts the teams' cup wins and draws (Liga_H.CalcRangfolge); looked at
        // every 100 frames while the days run, until the knockout round is drawn.
        bool tabelle = false;
        System.Func<bool> halt = () =>
        {
            tabelle |= !ko() && wm.m_Teilnehmer.Sum(v => v.m_vereinsStatistik.m_Pokal_Siege + v.m_vereinsStatistik.m_Pokal_Unentschieden) > 0;
            return vorspiel() || ko();
        };
        for (int woche = 0; woche < 8 && !ko(); woche++)
        {
            Sitzung.Warten(() => !LoadClass.isLoading);
            Sitzung.Befehl("frames 5");
            if (Sitzung.Bildschirm().Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
            if (Game.getcurrentPlayer().m_TrainingsSpieler.checkKeinEinsatzEingestellt()) Sitzung.TrainingsplanSetzen();
            Sitzung.WocheSpielen(halt);
            while (vorspiel())
            {
                Sitzung.TickerSpieltag();
                Sitzung.WocheSpielen(halt, true);
            }
        }
        Assert.Equal(0, UnityEngine.StandIn.Player.ExceptionCount);
        Assert.True(tabelle);
        Assert.True(ko());
        Assert.Equal(8, wm.m_RundenTeilnehmer[1].TeamArrayID.Count);
    }

    [Fact]
    public void DerGezogeneWMAusrichterKommtAuchVomZweitenKontinent()
    {
        Sitzung.NeueKarriere();                             // 2023: no fixed host, the host is drawn
        Welt welt = Main.instance.GetSpielewelt();
        bool zweiter = false;
        for (int i = 0; i < 40 && !zweiter; i++)
        {
            welt.SetWMAusrichter();                         // as each season start draws it
            zweiter = welt.m_WMAusrichter >> 8 == 1;
        }
        Assert.True(zweiter);
    }

    [Fact]
    public void DieGastgebermannschaftDerWMIstDieDesAusrichters()
    {
        Sitzung.NeueKarriere();
        Welt welt = Main.instance.GetSpielewelt();
        welt.m_WMAusrichter = 1 * 256 + 1;                  // continent 1, nation 1, as SetWMAusrichter codes it
        Assert.Same(welt.m_Kontinente.GetAt(1).m_Nationen.GetAt(1).m_Nationalteam, Welt_H.GetTurnierGastgebermannschaft(32768));
    }
}
