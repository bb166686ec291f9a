using UnityEngine;

public class Main : MonoBehaviour
{
    public LoadClass loadClass;

    Welt Spielewelt;        // Die Klasse , die alle Daten hält . Wenn nötig auch extern speicherbar ( Laden / Speichern )

    public static Main instance;     // Die Instanz des Mains , kann von überall " abgefragt " werden


    // Steuerung aller externen Dialoge
    private Grafik_Start grafik_Start;      // Die Grafikklasse für den Mainschirm
    private Grafik_Spielwoche grafik_Spielwoche; // Die Klasse , die die Spielwoche steuert

    public static bool useSO;

    // Steuerung der Verhandlungen
    private VerhandlungSchirm verhandlungsSchirm;       // Die Grafik

    public BetragSchirm betragSchirm;       // Angebotsdialog

    public static int SpracheNr;            // Welche Sprache steht zur verfügung ? 
    public UnitTest unitTest;

    public SteamStatCommunicator steamStatCommunicator;
    public static bool BlockMainScreenInput = false;


    private void Awake()
    {
        instance = this;
    }
    public Welt GetSpielewelt() => Spielewelt;

    private void Start()
    {
        StartDarstellung();

        // Keeps this object, and with it the single instance and the game world, alive across
        // scene loads such as the move to the office scene on retirement.
        DontDestroyOnLoad(this.gameObject);     // Add da kein Neuladen der Main-Time sonst

        // Statische Daten validieren :
        TrainingCSVReader.readTrainingConfig();
        VereinsvertragCSVReader.readVereinsVertragsCSV();
        SponsorvertragCSVReader.readSponsorVertragsCSV();
        VerhandlungsEinstellungenCSVReader.readEinstellungsCSV();
        Training_H.initTraining();

        Eigentum_H.FillEigentum();
        Immobilien_H.FillImmobilien();


        TorschauDialog.LoadPositons();
        PositionHolder.LoadPositions();
        AufstellungsReader.LoadPositions();
        FamilieDialog.LoadPositons();
        ZeitungDialog.LoadPositons();


        // Goes through the static instance, which Awake has already set to this object.
        instance.steamStatCommunicator.InitSteam();



    }

    public void StartDarstellung()
    {
        // A value of -1 means no language was ever stored under this key.
        SpracheNr = PlayerPrefs.GetInt("0", -1);     // Sprache von 0 bis x Codiert


        // With useSO set, no fresh world is created here, so Spielewelt keeps whatever it held
        // before and may still be null.
        if (!useSO) Spielewelt = new Welt();      // Datenverwaltung anstellen ( ist noch Zeitfrei )

        MusicPlayer.instance.InitMusicPlayer();
    }



    #region Saving/Loading


    public void LadeDaten()
        {
        // The catch only sees errors thrown while the coroutine is started, up to its first yield;
        // failures later in loading are not caught here.
        try { // Einlesen der Jahrespezifischen Vorgaben
            // This static flag is set before every load started from here and stays set
            // afterwards.
            LoadClass.AusEditorUTF7 = true;
            StartCoroutine(loadClass.LoadGameWorld(false, 0, ""));
        }
        catch (System.Exception e) { Deb.LogLaden("Probleme beim Lade der Binär-Datei Welt.hwl - " + e);          // Sollten wir die Spieldaten nicht lesen können , werfen wir diese Info
            Deb.LogFehler("Probleme beim Lade der Binär-Datei Welt.hwl - " + e);     // Sollten wir die Spieldaten nicht lesen können , werfen wir diese Info
        }


    }

    public void LadeTurnier(int Welches)
    {
        try
        { // Einlesen der Jahrespezifischen Vorgaben
            LoadClass.AusEditorUTF7 = true;
            StartCoroutine(loadClass.LoadGameTurnier(Welches, 0, ""));
        }
        catch (System.Exception e)
        {
            Deb.LogLaden("Probleme beim Lade der Binär-Datei Welt.hwl - " + e);          // Sollten wir die Spieldaten nicht lesen können , werfen wir diese Info
            Deb.LogFehler("Probleme beim Lade der Binär-Datei Welt.hwl - " + e);     // Sollten wir die Spieldaten nicht lesen können , werfen wir diese Info
        }
      

    }


    public void Saisoneende()
    {
        // Runs as a coroutine, so the season end is spread over several frames and this call
        // returns before it is finished.
        StartCoroutine(GetSpielewelt().Saisonende());
    }

    public void WochenAbschluss()
    {
        // Unlike season end and ranking, the week close runs synchronously within this call.
        GetSpielewelt().WochenAbschluss();
    }

    /// <summary>
    /// es wird das Ranking für die Nationalmannschaften berechnet (benötigt die Coroutien um nicht zu blockieren)
    /// </summary>
    public void StartRankingCalculation()
    {
        StartCoroutine(GetSpielewelt().CalcRankingNationalteams());
    }

    public void Saisonstart(bool Spielbeginn)
    {
        // Must come first so the calendar and the season setup below see the reset day and time.
        Zeit.Saisonstart();       // Rücksetzen der internen Tageszeiten ( damit wir auf 1.7. , 12.00 auch am 1.7. um 21.02 sind )
        instance.GetSpielewelt().weltKalender.FillKalender();   // Saisoninformationen der Ligen etc holen
        Urlaub_H.InitUrlaubH();
        GetSpielewelt().Saisonstart(Spielbeginn);               // Teams umbilden , Anschlußinfos holen ( nächste Saison ) 

        // The users are greeted only after the world has rebuilt its teams for the new season.
        Game.NutzerSaisonstart();                               // Begrüßen der Nutzer //  Müssen - Zeit


        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SaisonAnfangZeitung);
    }


    /// <summary>
    /// Nur für den normlen Ligabetrieb Wirsam
    /// Ruft Dialog zum Auswerten der Transfers auf
    /// </summary>
    public static void Transfers()
    {
        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.TransferDialog);
        // Club and league are set on the dialog after it is shown and before Aufruf starts it with
        // the same values.
        TransferDialog.GetMainInstance().NutzerVerein = Game.getcurrentPlayer().m_SpielVerein;
        TransferDialog.GetMainInstance().NutzerLiga = Game.getcurrentPlayer().m_Spielliga;

        TransferDialog.GetMainInstance().Aufruf(Game.getcurrentPlayer().m_SpielVerein, Game.getcurrentPlayer().m_Spielliga); // Start  des Dialoges in der Liga
        TransferDialog.Headline.m_Text = Sprache.Text(2013);      // Text : Transferdialog

        // After this the week state machine treats the season start as done.
        instance.GetSpielewelt().weltKalender.weekStateMachine.SaisonstartVorbei = true;    // SaisonBeginnVorbei - Wir sind schon in der Saison

    }




    public static void Ruecktritt()
    {
        // 0 means no retirement; 1 and 2 select different title and text; any other positive value
        // still ends the career with the dialog texts left as they were.
        int Rücktritt = Game.getcurrentPlayer().NutzerRuhestandNoetig();

        if (Rücktritt > 0)             // Karriere vorbei
        {
            Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
            Main_Grafik.instance.HinweisDialog.m_Typ = 2;        // Rücktrittssitutation
            if (Rücktritt == 1)
            {
                Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = (Sprache.Text(2007));
                Main_Grafik.instance.HinweisDialog.m_Text.m_Text = (Sprache.Text(2008));
            }
            else if (Rücktritt == 2)
            {

                Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = (Sprache.Text(2009));
                Main_Grafik.instance.HinweisDialog.m_Text.m_Text = (Sprache.Text(2010));
            }

            // In multiplayer every user's career ends, not only the current player's, and each
            // gets the current player's reason.
            if (Game.MitspielerAnzahl > 1)
            { for (int i = 0; i < Game.MitspielerAnzahl; i++) Game.nutzer[i].KarriereBeenden(Rücktritt); }
            else Game.getcurrentPlayer().KarriereBeenden(Rücktritt);


                LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero);
        }
    }



    /// <summary>
    /// Like the loaders, only errors raised before the coroutine's first yield reach this catch.
    /// </summary>
    public void SpeichereDaten()        // Falls wir merh als einen Spielstand unterstüzen wollen , darf hier nicht der WeltStand genommen werden
    {       // Ablage der Spielwelt
        try
        {  // Speichern der Jahrespezifischen Vorgaben
            StartCoroutine(loadClass.SaveGameWorld(false, 0, ""));
        }
        catch (System.Exception e) { Deb.LogLaden("SpieleWelt speichern gescheitert: " + e);    // Sollten wir die Spieldaten nicht schreiben können , werfen wir diese Info
            Deb.LogFehler("SpieleWelt lspeichern gescheitert:" + e);

        }
    }



    public void SaveSpielstand(string wunschPfad)   // dito
    {       // Ablage der Spielwelt
        try
        {  // Speichern der Jahrespezifischen Vorgaben
            StartCoroutine(loadClass.SaveSpielstand(wunschPfad));
        }
        catch (System.Exception e) { Deb.LogLaden("Spielstand speichern gescheitert: " + e);    // Sollten wir die Spieldaten nicht schreiben können , werfen wir diese Info
            Deb.LogFehler("Spielstand speichern gescheitert:" + e);
        }
    }

    /// <summary>
    /// vonWo is passed through to the loader unchanged; 0 is the default.
    /// </summary>
    public void LoadSpielstand(string wunschPfad, int vonWo = 0)   // dito
    {       // Ablage der Spielwelt
        try
        {
            StartCoroutine(loadClass.LoadSpielstand(wunschPfad, vonWo));
        }
        catch (System.Exception e) { Deb.LogLaden("Spielstand laden gescheitert: " + e);    // Sollten wir die Spieldaten nicht lesen können , werfen wir diese Info
            Deb.LogFehler("Spielstand laden gescheitert:" + e);
        }
    }
    #endregion

}
