/*
 * Models one country of the football world: its leagues, national cups, relegation playoffs, three
 * national teams, referees, and pools of unattached coaches, managers and amateur club names,
 * together with their binary load and save. Load and Save are coroutines that read and write every
 * field in one fixed order through LoadClass, with LoadSpielstand and SaveSpielstand as an
 * optional game-state block written first, so the two sequences must stay exact mirror images.
 * Starteinstellungen repairs the nation through Validate and fills referee and staff pools up to
 * the size of the biggest league. Saisonstart drives the yearly cycle: cup reset, promotion and
 * relegation via AufAbstieg, league starts, choice of the national team's stadium, and points
 * decay. CreateRandomMannschaft is the shared factory; it always appends the new club to
 * m_RestMannschaften, and Validate, GetEPTeilnehmer and AufAbstieg take clubs from that list by
 * index.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class Nation
{
    /// <summary>
    /// Used as an index into Welt_H.Nationalitaeten by FillNationalTeam, SetLandName,
    /// AddToKontinent, Starteinstellungen and GetName, so it must be a valid index there before any
    /// of them runs.
    /// </summary>
    public ushort m_LandID;             // LandID aus Daten/Welt.cs
    /// <summary>
    /// Halved at every season end by NatPunkteVergabeSaisonende while above 1, and counted in full
    /// by GetDSPunkte and GetVereinsteamPunkte.
    /// </summary>
    public ushort m_natPunkte;          // Punkte der letzten 5 Jahre, 
    public Verein m_Nationalteam;       // Daten des Nationalteams
    public Verein m_NationalteamU21;       // Daten des Nationalteams
    public Verein m_NationalteamU19;       // Daten des Nationalteams
    /// <summary>
    /// Starts at 1 in the constructor; GetDSPunkte weighs it at one tenth, and it is halved at
    /// season end while above 1.
    /// </summary>
    public byte m_NationalteamPunkte;      // punkte des Nationalteams in der EM Quali
    /// <summary>
    /// Every entry gets Saisonstart during Nation.Saisonstart; Load and Save do not write this
    /// list.
    /// </summary>
    public List<Spieler> m_RestSpieler = null;      // restspieler
    /// <summary>
    /// List order matters: GenerateRelegation finds the partner league by list index, and
    /// AufAbstieg pairs league i with league i+1 and with m_Relegationen[i].
    /// </summary>
    public List<Liga> m_Ligen = null;       // Die Ligen , Erste ist die höchste Liga
    /// <summary>
    /// Clubs outside every league. CreateRandomMannschaft appends here, and Validate,
    /// GetEPTeilnehmer, the relegation helpers and AufAbstieg take clubs from it, some by removing
    /// them.
    /// </summary>
    public List<Verein> m_RestMannschaften;    // Restmannschaften in der Nation
    /// <summary>
    /// Starteinstellungen tops this up to the club count of the largest league; GetSchiri picks one
    /// at random.
    /// </summary>
    public List<SRGespann> m_Schiedsrichter;     // Schiedsrichter der nation
    /// <summary>
    /// The constructor fills it with cups of type 3, 4 and 17; Load clears them and reads the
    /// stored cups instead; Starteinstellungen may append a fourth cup that GetEPTeilnehmer reads
    /// at index 3.
    /// </summary>
    public List<Pokal> m_natPokale;          // nationale Pokale 0..2
    /// <summary>
    /// The three amateur lists are parallel: the same index holds name, ID and crest of one club,
    /// so every add or remove must touch all three, as CreateRandomMannschaft and
    /// ClearRestmannschaften do.
    /// </summary>
    public List<string> m_Amateurvereine;        // gespeicherte Amateurvereine
    public List<ushort> m_AmateurvereineID;       // ID der Amateuervereine
    public List<string> m_AmateurvereineWappen;    // gespeichertes Wappen
    /// <summary>
    /// Validate generates a name when this holds fewer than two characters.
    /// </summary>
    private string m_VerbandsPRName;             // PR Manager des Verbandes
    private uint m_VerbandsPRGeb;               // geburtstag des PR Mannes
    /// <summary>
    /// Validate fills this from the first two letters of t_Name plus "H" when it holds fewer than
    /// two characters.
    /// </summary>
    public string m_Verbandkurz;               // Landkürzel des Verbandes
    /// <summary>
    /// Kit colours of the senior national team; Load copies them into m_Nationalteam.m_Trikotfarbe.
    /// </summary>
    private byte m_Trikot1;
    private byte m_Trikot2;

    /// <summary>
    /// The four coach lists are parallel and share one count: Save writes m_TrnVornamen.Count once
    /// and then indexes all four with it, so they must always have equal length; ChangePersonal
    /// replaces or removes one whole index at a time.
    /// </summary>
    public List<string> m_TrnVornamen;           // Trainer ohne Verein
    public List<string> m_TrnNamen;
    public List<uint> m_TrnGeburtstage;
    public List<byte> m_TrnKomp_Einstellungen;

    /// <summary>
    /// Same parallel layout for the manager pool, counted on save by m_ManVornamen.Count.
    /// </summary>
    public List<string> m_ManVornamen;           // Manager ohne Verein
    public List<string> m_ManNamen;
    public List<uint> m_ManGeburtstage;
    public List<byte> m_ManKompetenzen;

    private List<uint> m_Gehaltsvorstellung;    // Aktuelle Gehaltsvorstellungen der Spieler
    private List<uint> m_GehaltsvorstellungTW;    // Aktuelle Gehaltsvorstellungen der Torhüter
    private ushort m_frei3;

    // temporär
    public NationNamen namen;
    /// <summary>
    /// Static, so shared by all nations: Load and Save each add one per league processed, and
    /// nothing in this class resets it.
    /// </summary>
    public static int LigenCounter;
    /// <summary>
    /// Replaced by the world table's name through SetLandName whenever FillNationalTeam runs; used
    /// to build club names and the federation short code.
    /// </summary>
    public string t_Name = "Testland";  // temporärer Name wird angeglichen falls Weltspeicher falsch
    public Transferliste transferliste;
    /// <summary>
    /// Set by Starteinstellungen and handed to every national cup's Validate.
    /// </summary>
    public Kontinent pKontinent;            // der Kontinent auf dem die Nation liegt temporäre Referenz bei Erzeuung vergeben

    /// <summary>
    /// GenerateRelegation adds activated playoff cups here; AufAbstieg reads the winner of entry i
    /// for league i, and Saisonstart clears the list after promotion and relegation.
    /// </summary>
    public List<Pokal> m_Relegationen = new List<Pokal>();  // temporär zum Bilden der Pokale der Relegationsspiele
    public Verein tReplaceVerein = null;
    // Konstruktor
    public Nation()
    {
        // Defaults for a nation built in code; Load overwrites these scalar fields from the
        // stream.
        m_natPunkte = 0;
        m_NationalteamPunkte = 1;
        m_VerbandsPRGeb = 127795457;
        m_VerbandsPRName = "";
        m_Verbandkurz = "";
        m_RestSpieler = new List<Spieler>();
        m_Ligen = new List<Liga>();
        m_RestMannschaften = new List<Verein>();
        m_Schiedsrichter = new List<SRGespann>();
        m_natPokale = new List<Pokal>();

        m_Amateurvereine = new List<string>();
        m_AmateurvereineID = new List<ushort>();
        m_AmateurvereineWappen = new List<string>();
        m_TrnVornamen = new List<string>();
        m_TrnNamen = new List<string>();
        m_TrnGeburtstage = new List<uint>();
        m_TrnKomp_Einstellungen = new List<byte>();

        m_ManVornamen = new List<string>();
        m_ManNamen = new List<string>();
        m_ManGeburtstage = new List<uint>();
        m_ManKompetenzen = new List<byte>();

        m_Gehaltsvorstellung = new List<uint>();
        m_GehaltsvorstellungTW = new List<uint>();

        // Pokale standardmässig anlegen
        // Länderpokal
        Pokal tPokal = new Pokal(this);
        tPokal.m_Pokaltyp = 3;
        m_natPokale.Add(tPokal);

        // Ligapokal
        tPokal = new Pokal(this);
        tPokal.m_Pokaltyp = 4;
        m_natPokale.Add(tPokal);

        // Europacup
        tPokal = new Pokal(this);
        tPokal.m_Pokaltyp = 17;
        m_natPokale.Add(tPokal);

        // Nationalmannschaft
        m_Nationalteam = new Verein(this);
        m_Nationalteam.m_MannschaftsID = 2;
        m_Trikot1 = 0;
        m_Trikot2 = 0;
        m_frei3 = 0;

        m_NationalteamU21 = new Verein(this);
        m_NationalteamU21.m_MannschaftsID = 2;

        m_NationalteamU19 = new Verein(this);
        m_NationalteamU19.m_MannschaftsID = 2;

        // Funktionäre
        namen = new NationNamen();
        namen.nation = this;

        transferliste = new Transferliste(this);
    }

    /// <summary>
    /// Reads the nation in exactly the order Save writes it; with ob_alles the game-state block
    /// from LoadSpielstand comes first. Only m_natPokale and m_Relegationen are cleared, every
    /// other list is appended to, so this expects a freshly constructed Nation. Nested league and
    /// cup coroutines are yielded so whatever drives this enumerator can run them before the next
    /// field is read.
    /// </summary>
    public System.Collections.IEnumerator Load(bool ob_alles, int vers = 0)
    {
        // Drops the three default cups from the constructor, so only stored cups remain after
        // loading.
        ExtensionMethods.RemoveAll(m_natPokale);
        ExtensionMethods.RemoveAll(m_Relegationen);

        byte zeile_anzahl = 0;

        if (ob_alles)
        {
            yield return LoadSpielstand(0, vers);
        }

        // Liga - daten
        zeile_anzahl = LoadClass.LadeByte("Lade Ligen - Ligen Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            // Counts leagues across all nations because the counter is static.
            LigenCounter++;

            Liga tLiga = new Liga(this);
            yield return tLiga.Load(ob_alles, vers);

            m_Ligen.Add(tLiga);
        }

        // m_LandID follows the leagues in the stream; FillNationalTeam right after needs it as an
        // index into Welt_H.Nationalitaeten and also resets t_Name from it.
        m_LandID = LoadClass.LadeUShort("m_LandID", true);
        FillNationalTeam();

        // Each of the three parallel amateur lists has its own stored count, read one after
        // another; the counts are not compared with each other.
        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("m_Amateurvereine-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_Amateurvereine.Add(LoadClass.LadeString("m_Amateuervereine" + i.ToString()));
        }
        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("m_AmateurvereineID-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_AmateurvereineID.Add(LoadClass.LadeUShort("m_AmateurvereineID" + i.ToString(), true));
        }
        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("m_AmateurvereineWappem-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_AmateurvereineWappen.Add(LoadClass.LadeString("m_AmateurvereineWappen" + i.ToString()));
        }
        // Schiris
        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Schiri-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            SRGespann tGespann = new SRGespann();
            tGespann.Load(ob_alles, vers);
            m_Schiedsrichter.Add(tGespann);
        }
        // Nationalteam
        m_natPunkte = LoadClass.LadeUShort("m_natPunkt ", true);
        m_NationalteamPunkte = LoadClass.LadeByte("m_NationalteamPunkte");
        m_Trikot1 = LoadClass.LadeByte("m_Trikot1");
        m_Nationalteam.m_Trikotfarbe[0] = m_Trikot1;
        m_Trikot2 = LoadClass.LadeByte("m_Trikot2");
        // Both stored kit colours equal: they are replaced by 26 and 0, and the next pass breaks
        // because the two now differ, so the loop runs at most twice. Example: 5 and 5 become 26
        // and 0, while 5 and 7 stay unchanged.
        for (int i = 0; i < 100; i++)
        {
            if (m_Trikot1 != m_Trikot2) { break; }
            m_Trikot1 = (byte)26; 		// Fehlerkorrektur, Spieler vergeben und übergeben
            m_Trikot2 = (byte)0;
        }
        m_Nationalteam.m_Trikotfarbe[1] = m_Trikot2;
        // m_frei3 is only read here and written back by Save, which keeps every following field at
        // its place in the stream.
        m_frei3 = LoadClass.LadeUShort("m_frei3", true);

        // Co-trainer fields for each national team, followed by its success counters: four
        // counters for the senior team, three each for U21 and U19, matching Save field for field.
        m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName = LoadClass.LadeString("m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName");
        m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname = LoadClass.LadeString("m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname");
        m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnGeburtstag = LoadClass.LadeUInt("m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnGeburtstag");
        m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung = LoadClass.LadeByte("m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung");

        m_Nationalteam.erfolge.m_ChampLeague = LoadClass.LadeByte("m_Nationalteam.m_ChampLeague");
        m_Nationalteam.erfolge.m_ePokale = LoadClass.LadeByte("m_Nationalteam.m_ePokale");
        m_Nationalteam.erfolge.m_Meister = LoadClass.LadeByte("m_Nationalteam.m_Meister");
        m_Nationalteam.erfolge.m_nPokale = LoadClass.LadeByte("m_Nationalteam.m_Meister");

        m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnName = LoadClass.LadeString("m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnName");
        m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnVorname = LoadClass.LadeString("m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnVorname");
        m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnGeburtstag = LoadClass.LadeUInt("m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnGeburtstag");
        m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung = LoadClass.LadeByte("m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung");

        m_NationalteamU21.erfolge.m_ChampLeague = LoadClass.LadeByte("m_NationalteamU21.m_ChampLeague");
        m_NationalteamU21.erfolge.m_ePokale = LoadClass.LadeByte("m_NationalteamU21.m_ePokale");
        m_NationalteamU21.erfolge.m_Meister = LoadClass.LadeByte("m_NationalteamU21.m_Meister");

        m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnName = LoadClass.LadeString("m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnName");
        m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnVorname = LoadClass.LadeString("m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnVorname");
        m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnGeburtstag = LoadClass.LadeUInt("m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnGeburtstag");
        m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung = LoadClass.LadeByte("m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung");

        m_NationalteamU19.erfolge.m_ChampLeague = LoadClass.LadeByte("m_NationalteamU19.m_ChampLeague");
        m_NationalteamU19.erfolge.m_ePokale = LoadClass.LadeByte("m_NationalteamU19.m_ePokale");
        m_NationalteamU19.erfolge.m_Meister = LoadClass.LadeByte("m_NationalteamU19.m_Meister");


        // Second call after the national-team block: resets the senior team's ID and name from
        // m_LandID again.
        FillNationalTeam();

        m_VerbandsPRName = LoadClass.LadeString("m_VerbandsPRName");
        m_VerbandsPRGeb = LoadClass.LadeUInt("m_VerbandsPRGeb");
        m_Verbandkurz = LoadClass.LadeString("m_Verbandkurz");


        // Coach pool layout: one count, then first and last name pairs, then all birthdays, then
        // all competence bytes; the same count bounds all three loops, which keeps the four lists
        // equal in length.
        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Trainer-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_TrnVornamen.Add(LoadClass.LadeString("m_TrnVorname"));
            m_TrnNamen.Add(LoadClass.LadeString("m_TrnName"));
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_TrnGeburtstage.Add(LoadClass.LadeUInt("m_TrnGeburtstage"));
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_TrnKomp_Einstellungen.Add(LoadClass.LadeByte("m_TrnKomp_Einstellungen"));
        }

        // The manager pool uses the identical layout: count, name pairs, birthdays, competences.
        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Manager-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_ManVornamen.Add(LoadClass.LadeString("m_ManVornamen"));
            m_ManNamen.Add(LoadClass.LadeString("m_ManNamen"));
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_ManGeburtstage.Add(LoadClass.LadeUInt("m_ManGeburtstage"));
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_ManKompetenzen.Add(LoadClass.LadeByte("m_ManKompetenzen"));
        }

        zeile_anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Pokale (nat)-Anzahl:" + zeile_anzahl.ToString());
        // At least two national cups are read, even when the stored count is 0 or 1.
        if (zeile_anzahl < 2)
        {
            zeile_anzahl = 2;
        }
        // NationalPokale
        for (int i = 0; i < zeile_anzahl; i++)
        {
            Pokal tPokal = new Pokal(this);
            // Each cup loads through its own coroutine, yielded like the leagues.
            yield return tPokal.Load(ob_alles, vers);
            m_natPokale.Add(tPokal);
        }

        yield return true;
    }

    /// <summary>
    /// Reads the game-state block SaveSpielstand writes: relegation cups, clubs outside the
    /// leagues, the senior team's statistics and the three national teams' founding years. Only
    /// Position 0 reads anything; 1 yields one extra value, and any other value just yields true.
    /// Load calls it with 0.
    /// </summary>
    private System.Collections.IEnumerator LoadSpielstand(int Position, int vers = 0)
    {
        byte zeile_anzahl = 0;
        switch (Position)
        {
            case 0:
                // Clearing here makes the stored playoff cups replace the current ones instead of
                // extending them.
                ExtensionMethods.RemoveAll(m_Relegationen);

                zeile_anzahl = LoadClass.LadeByte("");
                for (int i = 0; i < zeile_anzahl; i++)
                {
                    Pokal tPokal = new Pokal(this);
                    yield return tPokal.Load(true, vers);
                    m_Relegationen.Add(tPokal);
                }

                zeile_anzahl = LoadClass.LadeByte("");
                Deb.LogLaden("Lade Restmannschaften - Restmannschaften Anzahl:" + zeile_anzahl.ToString());
                for (int i = 0; i < zeile_anzahl; i++)
                {
                    Verein tVerein = new Verein(this);
                    // Club records load through Verein.Load directly, without yielding.
                    tVerein.Load(true, vers);
                    m_RestMannschaften.Add(tVerein);
                }

                m_Nationalteam.m_vereinsStatistik.Load(vers);
                // Founding years follow in fixed order senior, U21, U19, matching SaveSpielstand.
                m_Nationalteam.m_Gruendungsjahr = LoadClass.LadeUShort("m_Nationalteam.m_Gruendungsjahrng", true);
                m_NationalteamU21.m_Gruendungsjahr = LoadClass.LadeUShort("m_Nationalteam.m_Gruendungsjahrng", true);
                m_NationalteamU19.m_Gruendungsjahr = LoadClass.LadeUShort("m_Nationalteam.m_Gruendungsjahrng", true);
                break;
            case 1:
                yield return true;
                break;
        }
        yield return true;
    }

    /// <summary>
    /// Writes the nation in the order Load reads it; any change here needs the same change in Load,
    /// or every later field is read at the wrong offset. With ob_alles the SaveSpielstand block
    /// goes first, mirroring LoadSpielstand.
    /// </summary>
    public System.Collections.IEnumerator Save(bool ob_alles, int vers = 0)
    {
        byte zeile_anzahl;

        if (ob_alles)
        {
            yield return SaveSpielstand(vers);
        }

        // Liga - daten
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_Ligen.Count);
        Deb.LogLaden("Speichere Ligen - Ligen Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LigenCounter++;
            yield return m_Ligen[i].Save(ob_alles, vers);
        }

        LoadClass.SaveUShort(m_LandID);
        // Out-of-range IDs are only logged and written unchanged; the upper bound 300 is the same
        // limit above which ReplaceunityIds and ReplaceReditorIds return 65535.
        if (m_LandID <= 0)
        {
            Deb.Log("Kleine LandID" + m_LandID.ToString());
        }
        if (m_LandID > 300)
        {
            Deb.Log("Große LandID" + m_LandID.ToString());
        }

        zeile_anzahl = LoadClass.SaveByteAnzahl(m_Amateurvereine.Count);
        Deb.LogLaden("Amateuervereine-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveString(m_Amateurvereine[i]);
        }
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_AmateurvereineID.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveUShort(m_AmateurvereineID[i]);
        }
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_AmateurvereineWappen.Count);
        Deb.LogLaden("m_AmateurvereineWappen-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveString(m_AmateurvereineWappen[i]);
        }

        // Schiris
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_Schiedsrichter.Count);
        Deb.LogLaden("Schiri-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_Schiedsrichter[i].Save(ob_alles, vers);
        }

        // Nationalteam
        LoadClass.SaveUShort(m_natPunkte);
        LoadClass.SaveByte(m_NationalteamPunkte);
        LoadClass.SaveByte(m_Trikot1);
        LoadClass.SaveByte(m_Trikot2);
        LoadClass.SaveUShort(m_frei3);

        LoadClass.SaveString(m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName);
        LoadClass.SaveString(m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname);
        LoadClass.SaveUInt(m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnGeburtstag);
        LoadClass.SaveByte(m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung);

        LoadClass.SaveByte(m_Nationalteam.erfolge.m_ChampLeague);
        LoadClass.SaveByte(m_Nationalteam.erfolge.m_ePokale);
        LoadClass.SaveByte(m_Nationalteam.erfolge.m_Meister);
        LoadClass.SaveByte(m_Nationalteam.erfolge.m_nPokale);

        LoadClass.SaveString(m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnName);
        LoadClass.SaveString(m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnVorname);
        LoadClass.SaveUInt(m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnGeburtstag);
        LoadClass.SaveByte(m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung);
        LoadClass.SaveByte(m_NationalteamU21.erfolge.m_ChampLeague);
        LoadClass.SaveByte(m_NationalteamU21.erfolge.m_ePokale);
        LoadClass.SaveByte(m_NationalteamU21.erfolge.m_Meister);

        LoadClass.SaveString(m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnName);
        LoadClass.SaveString(m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnVorname);
        LoadClass.SaveUInt(m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnGeburtstag);
        LoadClass.SaveByte(m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung);
        LoadClass.SaveByte(m_NationalteamU19.erfolge.m_ChampLeague);
        LoadClass.SaveByte(m_NationalteamU19.erfolge.m_ePokale);
        LoadClass.SaveByte(m_NationalteamU19.erfolge.m_Meister);

        LoadClass.SaveString(m_VerbandsPRName);
        LoadClass.SaveUInt(m_VerbandsPRGeb);
        LoadClass.SaveString(m_Verbandkurz);

        // One count taken from m_TrnVornamen indexes all four coach lists, so the other three must
        // be at least as long.
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_TrnVornamen.Count);
        Deb.LogLaden("Trainer-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveString(m_TrnVornamen[i]);
            LoadClass.SaveString(m_TrnNamen[i]);
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveUInt(m_TrnGeburtstage[i]);
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveByte(m_TrnKomp_Einstellungen[i]);
        }

        zeile_anzahl = LoadClass.SaveByteAnzahl(m_ManVornamen.Count);
        Deb.LogLaden("Manager-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveString(m_ManVornamen[i]);
            LoadClass.SaveString(m_ManNamen[i]);
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveUInt(m_ManGeburtstage[i]);
        }
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveByte(m_ManKompetenzen[i]);
        }


        // Includes the fourth cup Starteinstellungen may have appended; Load reads back at least
        // two.
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_natPokale.Count);
        Deb.LogLaden("Pokale (nat)-Anzahl:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            yield return m_natPokale[i].Save(ob_alles, vers);
        }
    }

    /// <summary>
    /// Writes relegation cups, clubs outside the leagues, the senior team's statistics and the
    /// three founding years, in the order LoadSpielstand case 0 reads them.
    /// </summary>
    private System.Collections.IEnumerator SaveSpielstand(int vers = 0)
    {
        byte zeile_anzahl;

        zeile_anzahl = LoadClass.SaveByteAnzahl(m_Relegationen.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            yield return m_Relegationen[i].Save(true, vers);
        }
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_RestMannschaften.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            m_RestMannschaften[i].Save(true, vers);
        }

        m_Nationalteam.m_vereinsStatistik.Save(vers);
        LoadClass.SaveUShort(m_Nationalteam.m_Gruendungsjahr);
        LoadClass.SaveUShort(m_NationalteamU21.m_Gruendungsjahr);
        LoadClass.SaveUShort(m_NationalteamU19.m_Gruendungsjahr);

        yield return true;
    }

    /// <summary>
    /// Copies the world table's name for m_LandID into t_Name, so m_LandID must be a valid index
    /// into Welt_H.Nationalitaeten.
    /// </summary>
    private void SetLandName()
    {
        t_Name = Welt_H.Nationalitaeten[m_LandID].m_Name;
    }

    /// <summary>
    /// True when every league has bit 64 of m_LigaAttribute set, the bit Passivieren sets; a nation
    /// without leagues also counts as passive, and the first league without the bit ends the
    /// search.
    /// </summary>
    public bool GetObPassiv()
    {
        int i, m;
        bool ret = true;

        // passivierung
        for (m = m_Ligen.Count, i = 0; i < m; i++)
        {
            if ((m_Ligen[i].m_LigaAttribute & 64) == 0)
            {
                ret = false;
                break; // aktive Nation
            }
        }
        return ret;
    }

    // Setzt alle Ligen auf passiv  
    public void Passivieren()
    {
        // For each league not yet passive: stores its club count, keeps the clubs of the first
        // four old table places (three when m_Rang is above 1), removes all other clubs, clears
        // the old table and sets bit 64. Leagues already passive are left untouched.
        Liga tLiga;
        int j, m, a, a_m;

        // passivierung 
        for (m = m_Ligen.Count, j = 0; j < m; j++)
        {
            tLiga = m_Ligen[j];
            if ((tLiga.m_LigaAttribute & 64) == 0)
            {
                tLiga.m_AnzahlMannschaften = (byte)tLiga.m_Mannschaften.Count;
                // m_TabellenplatzAlt[a] is the 1-based list index of the club that finished at
                // place a+1. After each RemoveAt every stored index above the removed one drops by
                // one, so later entries still point at the right club. Example: old table
                // [3,1,5,2,4] at rank 2: a starts at 3, list index 1 is removed and the entries
                // become [2,1,4,1,3]; at a=4 the value 3 removes list index 2, the club that
                // finished fifth.
                for (a = (tLiga.m_Rang <= 1 ? (int)4 : (int)3), a_m = tLiga.m_TabellenplatzAlt.Count; a < a_m; a++)
                {
                    int i;
                    int platz = tLiga.m_TabellenplatzAlt[a] - 1;
                    Verein mannschaft = tLiga.m_Mannschaften[platz];
                    tLiga.m_Mannschaften.RemoveAt(platz);

                    for (i = 0; i < a_m; i++)
                    {
                        if (tLiga.m_TabellenplatzAlt[i] > platz)
                        {
                            tLiga.m_TabellenplatzAlt[i] = (byte)(tLiga.m_TabellenplatzAlt[i] - 1);
                        }
                    }
                }
                tLiga.m_TabellenplatzAlt.Clear();
                tLiga.m_LigaAttribute |= 64;
                Debug.Log(tLiga.m_Rang.ToString() + ":" + tLiga.m_LigaAttribute.ToString());
            }
        }
    }

    /// <summary>
    /// Maps a country ID between two numbering schemes: IDs above 300 yield 65535, IDs the switch
    /// does not list come back unchanged, and listed ones are swapped pairwise, shifted as a block
    /// or moved to a fixed new value. Example: 9 becomes 8 and 8 becomes 9; 90 lies in the +4 block
    /// and becomes 94; 153 becomes 72; 250 is unlisted and stays 250.
    /// </summary>
    public static ushort ReplaceunityIds(ushort LandIDAlt)
    {
        if (LandIDAlt > 300) { return 65535; }

        ushort cLandIDNeu = LandIDAlt;

        switch (LandIDAlt)
        {
            case 9: cLandIDNeu = 8; break;
            case 8: cLandIDNeu = 9; break;
            case 29: cLandIDNeu = 30; break;
            case 30: cLandIDNeu = 29; break;
            case 40: cLandIDNeu = 32; break;
            case 32: cLandIDNeu = 33; break;
            case 33: cLandIDNeu = 34; break;
            case 34: cLandIDNeu = 35; break;
            case 35: cLandIDNeu = 36; break;
            case 41: cLandIDNeu = 40; break;
            case 42: cLandIDNeu = 41; break;
            case 43: cLandIDNeu = 42; break;
            case 44: cLandIDNeu = 43; break;
            case 45: cLandIDNeu = 44; break;
            case 46: cLandIDNeu = 45; break;
            case 47: cLandIDNeu = 46; break;
            case 48: cLandIDNeu = 47; break;
            case 49: cLandIDNeu = 48; break;
            case 50: cLandIDNeu = 49; break;
            case 51: cLandIDNeu = 50; break;
            case 52: cLandIDNeu = 51; break;
            case 53: cLandIDNeu = 52; break;
            case 54: cLandIDNeu = 53; break;
            case 55: cLandIDNeu = 54; break;
            case 56: cLandIDNeu = 55; break;
            case 57: cLandIDNeu = 56; break;
            case 58: cLandIDNeu = 57; break;
            case 59: cLandIDNeu = 58; break;
            case 60: cLandIDNeu = 59; break;
            case 61: cLandIDNeu = 60; break;
            // Contiguous ranges use one offset instead of a case per ID, e.g. 63 becomes 62 and 70
            // becomes 69.
            case 62: case 63: case 64: case 65: cLandIDNeu = (ushort)(LandIDAlt - 1); break;
            case 67: cLandIDNeu = 65; break;
            case 68: cLandIDNeu = 67; break;
            case 69: case 70: case 71: case 72: cLandIDNeu = (ushort)(LandIDAlt - 1); break;
            case 153: cLandIDNeu = 72; break;
            case 112: cLandIDNeu = 73; break;
            case 74: case 75: case 76: case 77: case 78: case 79: case 80: case 81: case 82: cLandIDNeu = (ushort)(LandIDAlt + 1); break;
            case 36: cLandIDNeu = 84; break;
            case 137: cLandIDNeu = 85; break;
            case 123: cLandIDNeu = 86; break;
            case 166: cLandIDNeu = 87; break;
            case 84: cLandIDNeu = 88; break;
            case 85: case 86: case 87: case 88: case 89: case 90: case 91: case 92: case 93: case 94:
                case 95: case 96: case 97: case 98: case 99: case 100: case 101: case 102: case 103: case 104:
                case 105: case 106: case 107: case 108: case 109: case 110: case 111:
                cLandIDNeu = (ushort)(LandIDAlt + 4); break;
            case 113: case 114: case 115: case 116: case 117: case 118: case 119: case 120: case 121: case 122: cLandIDNeu = (ushort)(LandIDAlt + 3); break;
            case 124: case 125: case 126: case 127: case 128: case 129: case 130: case 131: case 132: case 133:
            case 134: cLandIDNeu = (ushort)(LandIDAlt + 2); break;
            case 136: cLandIDNeu = 137; break;
            case 135: cLandIDNeu = 138; break;
            case 138: case 139: case 140: case 141: case 142: case 143: case 144: case 145: case 146: case 147:
            case 148: case 149: case 150: case 151: case 152: cLandIDNeu = (ushort)(LandIDAlt + 1); break;
            case 164: case 165: cLandIDNeu = (ushort)(LandIDAlt - 1); break;
            case 167: case 168: case 169: case 170: case 171: case 172: case 173: case 174: case 175: case 176:
            case 177: case 178: case 179: case 180: case 181: case 182: case 183: case 184: case 185: case 186:
                cLandIDNeu = (ushort)(LandIDAlt - 2); break;
            case 188: case 189: case 190: case 191: case 192: cLandIDNeu = (ushort)(LandIDAlt - 3); break;
            case 187: cLandIDNeu = 190; break;
            case 193: case 194: case 195: case 196: case 197: case 198: cLandIDNeu = (ushort)(LandIDAlt - 2); break;
            case 83: cLandIDNeu = 197; break;
            case 163: cLandIDNeu = 198; break;
        }

        return cLandIDNeu;
    }

    /// <summary>
    /// Maps country IDs in the other direction; many entries reverse ReplaceunityIds, e.g. 32
    /// becomes 40 here where 40 becomes 32 there, and the -4 block 89..115 here undoes the +4 block
    /// 85..111 there. Same outer rules: above 300 gives 65535, unlisted IDs pass through unchanged.
    /// </summary>
    public static ushort ReplaceReditorIds(ushort LandIDAlt)
    {
        if (LandIDAlt > 300) { return 65535; }

        ushort cLandIDNeu = LandIDAlt;
        switch (LandIDAlt)
        {
            case 8: cLandIDNeu = 9; break;
            case 9: cLandIDNeu = 8; break;
            case 30: cLandIDNeu = 29; break;
            case 29: cLandIDNeu = 30; break;
            case 32: cLandIDNeu = 40; break;
            case 33: cLandIDNeu = 32; break;
            case 34: cLandIDNeu = 33; break;
            case 35: cLandIDNeu = 34; break;
            case 36: cLandIDNeu = 35; break;
            case 40: cLandIDNeu = 41; break;
            case 41: cLandIDNeu = 42; break;
            case 42: cLandIDNeu = 43; break;
            case 43: cLandIDNeu = 44; break;
            case 44: cLandIDNeu = 45; break;
            case 45: cLandIDNeu = 46; break;
            case 46: cLandIDNeu = 47; break;
            case 47: cLandIDNeu = 48; break;
            case 48: cLandIDNeu = 49; break;
            case 49: cLandIDNeu = 50; break;
            case 50: cLandIDNeu = 51; break;
            case 51: cLandIDNeu = 52; break;
            case 52: cLandIDNeu = 53; break;
            case 53: cLandIDNeu = 54; break;
            case 54: cLandIDNeu = 55; break;
            case 55: cLandIDNeu = 56; break;
            case 56: cLandIDNeu = 57; break;
            case 57: cLandIDNeu = 58; break;
            case 58: cLandIDNeu = 59; break;
            case 59: cLandIDNeu = 60; break;
            case 60: cLandIDNeu = 61; break;
            case 61: case 62: case 63: case 64: cLandIDNeu = (ushort)(LandIDAlt + 1); break;
            case 65: cLandIDNeu = 67; break;
            case 67: cLandIDNeu = 68; break;
            case 68: case 69: case 70: case 71: cLandIDNeu = (ushort)(LandIDAlt + 1); break;
            case 72: cLandIDNeu = 153; break;
            case 73: cLandIDNeu = 112; break;
            case 74: case 75: case 76: case 77: case 78: case 79: case 80: case 81: case 82: case 83: cLandIDNeu = (ushort)(LandIDAlt - 1); break;
            case 84: cLandIDNeu = 36; break;
            case 85: cLandIDNeu = 137; break;
            case 86: cLandIDNeu = 123; break;
            case 87: cLandIDNeu = 166; break;
            case 88: cLandIDNeu = 84; break;
            case 89: case 90: case 91: case 92: case 93: case 94: case 95: case 96: case 97: case 98: case 99: case 100:
            case 101: case 102: case 103: case 104: case 105: case 106: case 107: case 108: case 109: case 110:
            case 111: case 112: case 113: case 114: case 115: cLandIDNeu = (ushort)(LandIDAlt - 4); break;
            case 116: case 117: case 118: case 119: case 120: case 121: case 122: case 123: case 124: case 125: cLandIDNeu = (ushort)(LandIDAlt - 3); break;
            case 126: case 127: case 128: case 129: case 130: case 131: case 132: case 133:
            case 134: case 135: case 136: cLandIDNeu = (ushort)(LandIDAlt - 2); break;
            case 137: cLandIDNeu = 136; break;
            case 138: cLandIDNeu = 135; break;
            case 139: case 140: case 141: case 142: case 143: case 144: case 145: case 146:
            case 147: case 148: case 149: case 150: case 151: case 152: case 153: cLandIDNeu = (ushort)(LandIDAlt - 1); break;
            case 163: case 164: cLandIDNeu = (ushort)(LandIDAlt + 1); break;
            case 165: case 166: case 167: case 168: case 169: case 170: case 171: case 172: case 173: case 174: case 175:
            case 176: case 177: case 178: case 179: case 180: case 181: case 182: case 183: case 184: cLandIDNeu = (ushort)(LandIDAlt + 2); break;
            case 185: case 186: case 187: case 188: case 189: cLandIDNeu = (ushort)(LandIDAlt + 3); break;
            case 190: cLandIDNeu = 187; break;
            case 191: case 192: case 193: case 194: case 195: case 196: cLandIDNeu = (ushort)(LandIDAlt + 2); break;
            case 197: cLandIDNeu = 83; break;
            case 198: cLandIDNeu = 163; break;
        }

        return cLandIDNeu;
    }

    /// <summary>
    /// Repairs a nation before a game starts: each league with fewer than two clubs gets new random
    /// clubs (not in tournament mode), and a federation short code or PR name shorter than two
    /// characters is generated. A nation without leagues skips only the league repair; the text
    /// fields are still checked.
    /// </summary>
    public void Validate()
    {
        Liga tLiga = null;

        int j, m, k;
        bool passiv = false;
        if (m_Ligen.Count == 0)
        {
            passiv = true;
            Debug.Log("<color=red>Ligalose Nation, Validate muss noch angepasst werden</color>");
        }
        for (j = 0, m = m_Ligen.Count; ((j < m) && (!passiv)); j++)
        {
            tLiga = m_Ligen[j];
            // Example: a league with one club gets fehlend = 1, so one new club is created and
            // moved in.
            if ((tLiga.m_Mannschaften.Count < 2) && (!Game.IstTurnier()))
            {
                int fehlend = 2 - tLiga.m_Mannschaften.Count;
                Deb.LogFehler("Liga " + tLiga.m_Name + " hat nur " + tLiga.m_Mannschaften.Count.ToString() + " Mannschaften, es fehlen " + fehlend.ToString());

                for (k = 0; k < fehlend; k++)
                {
                    // CreateRandomMannschaft appends its club to m_RestMannschaften, so the
                    // element at the old count is the new club; it moves into the league and its
                    // 1-based list position is appended to m_TabellenplatzAlt, e.g. entry 2 for a
                    // league that had one club.
                    int RestCount = m_RestMannschaften.Count;

                    // New clubs are made at the deepest rank GetLigenTiefe returns, with 90
                    // percent strength and 60 percent spread.
                    CreateRandomMannschaft(GetLigenTiefe(), 90, 60);

                    if (m_RestMannschaften.Count > RestCount)
                    {
                        tLiga.m_Mannschaften.Add(m_RestMannschaften[RestCount]);
                        m_RestMannschaften.RemoveAt(RestCount);
                        tLiga.m_TabellenplatzAlt.Add((byte)tLiga.m_Mannschaften.Count);
                    }
                }
            }
        }
        if (m_Verbandkurz.Length < 2)
        {
            // Needs t_Name with at least two characters; the default "Testland" gives "TeH".
            m_Verbandkurz = t_Name.Substring(0, 2) + "H";
        }
        if (m_VerbandsPRName.Length < 2)
        {
            string VorName = "";
            byte trkomp = 0;
            float wert = 5;
            // The two name outputs of GetRandomFunktionaer land in VorName and m_VerbandsPRName
            // and are then joined with a space; the birthday is written straight into
            // m_VerbandsPRGeb through ref.
            namen.GetRandomFunktionaer(ref VorName, ref m_VerbandsPRName, ref trkomp, ref m_VerbandsPRGeb, ref wert, false);

            m_VerbandsPRName = m_VerbandsPRName + " " + VorName;
        }
    }

    /// <summary>
    /// Derives the senior national team's ID as m_LandID + 65000 and its name from the world table,
    /// then syncs t_Name. Example: LandID 12 gives ID 65012. The U21 and U19 teams are not changed.
    /// </summary>
    public void FillNationalTeam()
    {
        m_Nationalteam.m_MannschaftsID = (ushort)(m_LandID + 65000);
        m_Nationalteam.m_Name = Welt_H.Nationalitaeten[m_LandID].m_Name;
        SetLandName();
    }

    /// <summary>
    /// Adds this nation to the world continent whose localized name matches its continent index,
    /// texts 46 to 51 standing for indices 0 to 5. The loop does not break, so the last matching
    /// continent wins; with no match the nation goes to the last continent in the list, which needs
    /// at least one continent to exist.
    /// </summary>
    public void AddToKontinent()
    {
        int Kontinent = Welt_H.Nationalitaeten[m_LandID].m_Kontinent;
        int KontinentPos = -1;

        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.Count; i++)
        {
            var pKontinent = Main.instance.GetSpielewelt().m_Kontinente[i];
            if (pKontinent.m_Name == Sprache.Text(46))
            {
                if (Kontinent == 0)
                {
                    KontinentPos = i;
                }
            }
            else if (pKontinent.m_Name == Sprache.Text(47))
            {
                if (Kontinent == 1)
                {
                    KontinentPos = i;
                }
            }
            else if (pKontinent.m_Name == Sprache.Text(48))
            {
                if (Kontinent == 2)
                {
                    KontinentPos = i;
                }
            }
            else if (pKontinent.m_Name == Sprache.Text(49))
            {
                if (Kontinent == 3)
                {
                    KontinentPos = i;
                }
            }
            else if (pKontinent.m_Name == Sprache.Text(50))
            {
                if (Kontinent == 4)
                {
                    KontinentPos = i;
                }
            }
            else if (pKontinent.m_Name == Sprache.Text(51))
            {
                if (Kontinent == 5)
                {
                    KontinentPos = i;
                }
            }
        }
        if (KontinentPos >= 0)
        {
            Main.instance.GetSpielewelt().m_Kontinente[KontinentPos].m_Nationen.Add(this);
        }
        else
        {
            Main.instance.GetSpielewelt().m_Kontinente[Main.instance.GetSpielewelt().m_Kontinente.Count - 1].m_Nationen.Add(this);
        }
    }

    /// <summary>
    /// Prepares the nation for a new game, in order: stores the continent, runs Validate, starts
    /// every league and cup and validates each cup against the continent, resets the senior team's
    /// name, short name, fan type and kits, builds the fourth cup for nations with several top-rank
    /// leagues, then tops up referee, coach and manager pools. Validate runs before any league is
    /// started.
    /// </summary>
    public void Starteinstellungen(Kontinent tKontinent)
    {
        pKontinent = tKontinent;
        Validate();

        int i, m;

        // Ligen:
        Liga tLiga;
        for (m = m_Ligen.Count, i = 0; i < m; i++)
        {
            tLiga = m_Ligen[i];
            tLiga.StartEinstellungen();
        }

        // Pokale
        Pokal tPokal;
        for (m = m_natPokale.Count, i = 0; i < m; i++)
        {
            tPokal = m_natPokale[i];
            tPokal.Starteinstellungen();
            tPokal.Validate(this, pKontinent);
        }

        m_Nationalteam.m_Name = t_Name;
        m_Nationalteam.m_Kurzform = Welt_H.Nationalitaeten[m_LandID].m_Namekurz;
        m_Nationalteam.m_Fans.m_FanArt = (byte)102;
        i = 0;
        // Kit colours 26 and 0, the same pair Load falls back to when both stored colours are
        // equal.
        m_Nationalteam.m_Trikotfarbe[0] = (byte)(26);			// Trikotfarbe zu DefaultFarbe:
        m_Nationalteam.m_Trikotfarbe[1] = 0;

        // Only when several leagues share the smallest rank value and exactly three cups exist: a
        // fourth cup is added whose m_TeilnehmerAlt holds up to 16 clubs, later read by
        // GetEPTeilnehmer.
        if (ObMehrfachLiga())
        {
            // Pokale auffüllen
            if (m_natPokale.Count == 3)
            {
                tPokal = new Pokal(this);
                m_natPokale.Add(tPokal);
                // The outer loop searches rank values from 0 upward for the first one in use; i is
                // then reused as a round counter and finally set to 256, so the inner break plus
                // the outer increment end both loops after one match.
                for (i = 0; i < 255; i++)
                {
                    int j;
                    int m1;
                    for (j = 0, m1 = m_Ligen.Count; j < m1; j++)
                    {
                        if (m_Ligen[j].m_Rang == i)
                        {
                            int n = 0;
                            int o = 0;
                            n = i;
                            for (i = 256, j = 0, o = 0; j < m_Ligen.Count; j++)
                            {
                                tLiga = m_Ligen[j];
                                if (tLiga.m_Rang == n)
                                {
                                    o++;
                                }
                            }

                            // Start is the number of rounds; each round takes the club at the same
                            // old table place from every league of that rank, until 16 entries
                            // exist. Example: two leagues give 16/2+1 = 9 rounds, places 1 to 8
                            // from each; three leagues give 6 rounds, and the 16th entry is the
                            // first league's sixth-placed club, so the other two sixth-placed
                            // clubs miss out.
                            int Start = 0;
                            Start = 16 / o + 1;
                            int anzahlEinträge = 0;
                            for (i = 0; i < Start; i++)
                            {
                                for (j = 0, m1 = m_Ligen.Count; j < m1; j++)
                                {
                                    tLiga = m_Ligen[j];
                                    if (tLiga.m_Rang == n && (i < tLiga.m_TabellenplatzAlt.Count))
                                    {
                                        // m_TabellenplatzAlt[i] is the 1-based list index of the
                                        // club that finished at place i+1; leagues with a shorter
                                        // old table contribute fewer clubs.
                                        Verein teilnehmer = tLiga.m_Mannschaften[tLiga.m_TabellenplatzAlt[i] - 1];
                                        tPokal.m_TeilnehmerAlt.Add(teilnehmer);
                                        tPokal.m_TeilnehmerAltID.Add(teilnehmer.m_MannschaftsID);
                                        anzahlEinträge++;
                                    }
                                    if (anzahlEinträge >= 16)
                                    {
                                        i = Start;
                                        break;
                                    }
                                }
                            }

                            i = 256;
                            break;
                        }
                    }
                }
            }
        }

        // Schiris pro Liga prüfen
        int maxMann = 0;

        for (i = 0, m = m_Ligen.Count; i < m; i++)
        {
            tLiga = m_Ligen[i];
            if (tLiga.m_Mannschaften.Count > maxMann)
            {
                maxMann = tLiga.m_Mannschaften.Count;
            }
        }
        int SrMax = maxMann;

        for (i = m_Schiedsrichter.Count; i < SrMax; i++)
        {
            SRGespann neuGespann = new SRGespann();

            string Namen = "";
            string VorName = "";
            string StpfdName = "";
            ushort Geb = 0;
            namen.GetRandomName(ref StpfdName, ref VorName, ref Namen, ref Geb, false);

            // Two GetRandomName calls fill the two name slots: slot 0 from the StpfdName output of
            // the first call, slot 1 from the Namen output of the second.
            neuGespann.m_Name[0] = StpfdName;
            namen.GetRandomName(ref StpfdName, ref VorName, ref Namen, ref Geb, false);
            neuGespann.m_Name[1] = Namen;

            neuGespann.m_Haerte = (byte)RandN.Int(11);
            neuGespann.m_Kompetenz = (byte)RandN.Int(11);
            m_Schiedsrichter.Add(neuGespann);
        }

        // Trainer / Präsis pro Maxliga prüfen
        for (i = m_TrnNamen.Count; i < SrMax; i++)
        {
            string tName = "";
            string vName = "";
            byte tkomp = 0;
            uint geb = 0;
            float wert = 0;
            wert = (byte)((RandN.Int(10)) + 1);
            namen.GetRandomFunktionaer(ref tName, ref vName, ref tkomp, ref geb, ref wert, true);
            m_TrnVornamen.Add(vName);
            m_TrnNamen.Add(tName);
            m_TrnKomp_Einstellungen.Add(tkomp);
            m_TrnGeburtstage.Add(geb);
        }
        // Manager prüfen
        for (i = m_ManNamen.Count; i < SrMax; i++)
        {
            string tName = "";
            string vName = "";
            byte tkomp = 0;
            uint geb = 0;
            float wert = 0;
            wert = (byte)((RandN.Int(10)) + 1);
            namen.GetRandomFunktionaer(ref tName, ref vName, ref tkomp, ref geb, ref wert, false);
            m_ManVornamen.Add(vName);
            m_ManNamen.Add(tName);
            m_ManKompetenzen.Add(tkomp);
            m_ManGeburtstage.Add(geb);
        }


        i = 0;
        m_NationalteamPunkte = m_NationalteamPunkte;
        m_natPunkte = m_natPunkte;

    }

    /// <summary>
    /// Builds a complete new club and always returns true. The club is appended to
    /// m_RestMannschaften before anything else, so callers find it at the end of that list. Its
    /// identity comes from the first source that works: a stored amateur club, removed from the
    /// pool; the reserve name of a league club not yet in use; or a generated name. Squad strength
    /// follows the average of leagues at rank Ligastufe scaled by ProzentStaerke percent, with
    /// ProzentAbweichung scaling the spread.
    /// </summary>
    public bool CreateRandomMannschaft(int Ligastufe, int ProzentStaerke, int ProzentAbweichung, bool passiveMannschaft = false)
    {
        Verein neuerVerein = new Verein(this);

        Welt tWelt = Main.instance.GetSpielewelt();

        bool verwendeVerein = false;
        m_RestMannschaften.Add(neuerVerein);
        int k = 0;
        int j, m;

        int ObMmAnzahl = m_Amateurvereine.Count;

        // With a non-empty pool a name is taken on the first pass and the loop breaks; the three
        // parallel lists lose the same index, so they stay aligned.
        while (!verwendeVerein && ObMmAnzahl > 0)
        {
            ObMmAnzahl = m_Amateurvereine.Count;
            if (ObMmAnzahl != 0)
            {
                int randomIndex = Random.Range(0, ObMmAnzahl);
                neuerVerein.m_Name = m_Amateurvereine[randomIndex];
                neuerVerein.m_Wappen = m_AmateurvereineWappen[randomIndex];
                neuerVerein.m_MannschaftsID = m_AmateurvereineID[randomIndex];
                m_Amateurvereine.RemoveAt(randomIndex);
                m_AmateurvereineID.RemoveAt(randomIndex);
                m_AmateurvereineWappen.RemoveAt(randomIndex);
                // Position packs two random values 0..149 into high and low byte, e.g. 10 and 20
                // give 10*256+20 = 2580.
                int random = (Random.Range(0, 150) << 8) + Random.Range(0, 150);
                neuerVerein.m_Position = (ushort)random;
                neuerVerein.m_Kurzform = Verein_H.GetKurzformVonName(neuerVerein.m_Name);
                neuerVerein.m_Amateure = neuerVerein.m_Name;

                if (HF.Right(neuerVerein.m_Name, 1) == "I")
                {
                    neuerVerein.m_Amateure += "I";
                }
                else
                {
                    neuerVerein.m_Amateure += " II";
                }
                verwendeVerein = true;
                k = 50;
                break;
            }
            else
            {
                k++;
                if (k > 50)
                {
                    break;
                }
            }
        }

        k = 0;

        if (!verwendeVerein)
        {
            // Second source: up to 51 random picks of a league club; its reserve name is reused
            // only when longer than three characters and no club of this nation already carries
            // it. The loop gives up when there are no leagues or the picked league has fewer than
            // two clubs.
            while (!verwendeVerein)
            {
                ObMmAnzahl = m_Ligen.Count;

                if (ObMmAnzahl == 0)
                {
                    break;
                }

                int itest = Random.Range(0, ObMmAnzahl);
                Liga tLiga = m_Ligen[itest];


                ObMmAnzahl = tLiga.m_Mannschaften.Count;

                if (ObMmAnzahl < 2)
                {
                    break;
                }

                itest = Random.Range(0, ObMmAnzahl);
                Verein tVerein = tLiga.m_Mannschaften[itest];

                if ((tVerein.m_Amateure.Length > 3) && (!Search(tVerein.m_Amateure, ref tVerein)))
                {
                    neuerVerein.m_Name = tVerein.m_Amateure;
                    neuerVerein.m_Position = tVerein.m_Position;
                    neuerVerein.m_Artikel = tVerein.m_Artikel;
                    neuerVerein.m_Kurzform = tVerein.m_Kurzform;
                    neuerVerein.m_Amateure = neuerVerein.m_Name + "I";
                    verwendeVerein = true;
                    neuerVerein.m_Wappen = tVerein.m_Wappen;
                    // The club takes the world's running ID, which is then advanced, so IDs stay
                    // unique across the world.
                    neuerVerein.m_MannschaftsID = tWelt.m_laufendeMannschaftsID;
                    tWelt.m_laufendeMannschaftsID++;
                }

                k++;
                if (k > 50)
                {
                    break;
                }
            }
        }
        // Last source: a name from GetZusVereinsname, a fresh running ID, and a random position
        // 0..9999.
        if (!verwendeVerein)
        {
            // Mannschaft aus Vollkasten ohne Verein erstellt
            neuerVerein.m_Name = GetZusVereinsname();
            neuerVerein.m_Kurzform = Verein_H.GetKurzformVonName(neuerVerein.m_Name);
            neuerVerein.m_MannschaftsID = tWelt.m_laufendeMannschaftsID;
            tWelt.m_laufendeMannschaftsID++;
            int random = Random.Range(0, 10000) & 65535;
            neuerVerein.m_Position = (ushort)random;
            neuerVerein.m_Amateure = neuerVerein.m_Name;

            if (HF.Right(neuerVerein.m_Name, 1) == "I")
            {
                neuerVerein.m_Amateure += "I";
            }
            else
            {
                neuerVerein.m_Amateure += " II";
            }
            verwendeVerein = true;
        }

        float fStaerke = 0;
        float fAbweichung = 0;
        float skalAbweichung = 1;
        int anzSpielerstaerkeAbweichung = 3;
        bool passives = false;
        int anzLigen = 0;

        // Averages the strength of every league at this rank; if any of them has bit 128 set, the
        // players are generated with the passive flag.
        for (m = m_Ligen.Count, j = 0; j < m; j++)
        {
            Liga tLiga = m_Ligen[j];
            if (tLiga.m_Rang == Ligastufe)
            {
                fStaerke += tLiga.GetStaerkeDurchschnitt();
                if ((tLiga.m_LigaAttribute & 128) != 0)
                {
                    passives = true;
                }
                anzLigen++;
            }
        }

        // Without a league at this rank, strength is ProzentStaerke/20 and spread a quarter of
        // that, e.g. 90 gives 4.5 and 1.125. Otherwise the mean league strength is scaled by
        // ProzentStaerke percent.
        if (anzLigen == 0)
        {
            fStaerke = (ProzentStaerke / 20f);
            fAbweichung = fStaerke / 4;
        }
        else
        {
            fStaerke /= anzLigen;
            fStaerke *= ProzentStaerke;
            fStaerke /= 100;
            fAbweichung /= anzLigen;
            fAbweichung *= ProzentStaerke;
            fAbweichung /= 100;
        }
        // Spread factors scale with ProzentAbweichung: 60 gives skalAbweichung 0.6 and, by integer
        // division, anzSpielerstaerkeAbweichung 3*60/100 = 1.
        skalAbweichung *= ProzentAbweichung;
        skalAbweichung /= 100;

        anzSpielerstaerkeAbweichung *= ProzentAbweichung;
        anzSpielerstaerkeAbweichung /= 100;

        // Generates five players for positions 6, 5, 4, 3 and 0: when j reaches 2 it is set to 0,
        // and the following decrement ends the loop.
        for (j = 6; j > 1; j--)
        {
            if (j == 2)
            {
                j = 0;
            }

            Spieler tSpieler = GetRandomSpieler.Get(this, (byte)(j), fStaerke, 26, fAbweichung, 4, passives, anzSpielerstaerkeAbweichung, 8, skalAbweichung, false);
            neuerVerein.m_mannschaft.m_Kader.Add(tSpieler);
            tSpieler.m_MannschaftsID = neuerVerein.m_MannschaftsID;
        }

        // Then 8 to 12 players on random positions, since Random.Range(1, 6) returns 1 to 5; every
        // player carries the club's ID.
        for (j = 0, m = 7 + UnityEngine.Random.Range(1, 6); j < m; j++)
        {
            byte position = (byte)Verein_H.GetRandomPosition();
            Spieler tSpieler = GetRandomSpieler.Get(this, position, fStaerke, 26, fAbweichung, 4, passives, anzSpielerstaerkeAbweichung, 8, skalAbweichung, false);
            neuerVerein.m_mannschaft.m_Kader.Add(tSpieler);
            tSpieler.m_MannschaftsID = neuerVerein.m_MannschaftsID;
        }


        // From here fStaerke is the real squad average, used for the officials and the fan values
        // below.
        fStaerke = neuerVerein.m_mannschaft.GetStaerkeDurchschnitt();

        // Kit colours become 0 and 1 unless slot 1 still holds 0 when slot 0 is set; then slot 0
        // is raised to 1, and slot 1, set to 1 next, is raised to 2.
        for (j = 0; j < 2; j++)
        {
            k = UnityEngine.Random.Range(0, 3);
            k = UnityEngine.Random.Range(0, 3);
            k = UnityEngine.Random.Range(0, 3);

            neuerVerein.m_Trikotfarbe[j] = (byte)j;

            if (neuerVerein.m_Trikotfarbe[0] == neuerVerein.m_Trikotfarbe[1])
            {
                neuerVerein.m_Trikotfarbe[j]++;
            }
        }
        // Founding year between 1810 and 1979, since Random.Range(10, 180) returns 10 to 179.
        int GruendungsjahrNeu = 1800 + UnityEngine.Random.Range(10, 180);
        neuerVerein.m_Gruendungsjahr = (ushort)GruendungsjahrNeu;
        //Funktionäre bestimmen
        namen.GetRandomFunktionaer(ref neuerVerein.m_mannschaft.m_coTrainer.m_TrnName, ref neuerVerein.m_mannschaft.m_coTrainer.m_TrnVorname, ref neuerVerein.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung, ref neuerVerein.m_mannschaft.m_coTrainer.m_TrnGeburtstag, ref fStaerke, true);
        namen.GetRandomFunktionaer(ref neuerVerein.m_manager.m_ManName, ref neuerVerein.m_manager.m_ManVorname, ref neuerVerein.m_manager.m_ManKompetenz, ref neuerVerein.m_manager.m_ManGeburtstag, ref fStaerke, false);

        //Fanzahlen
        j = (int)fStaerke;
        j += Ligastufe; j >>= 1;
        j += (j * RandN.Int(j));
        if (j < 0) { j = 0; }
        if (j > 9) { j = 9; }
        k = RandN.Int(8); k <<= 4; k -= 8;
        if (k < 0) { k = 0; }				// min 0
        k |= ((j & 15) << 4);
        neuerVerein.m_Fans.m_FanArt = (byte)k;

        // Fan maximum byte: the low four bits hold level j = (strength + Ligastufe)/3 plus a
        // random amount, clamped to 0..8; the high four bits hold j plus k from RandN.Int(9 - j).
        // Example: j = 2 and k = 3 give 2 | 5<<4 = 82.
        j = (int)fStaerke;
        j = (j + Ligastufe); j /= 3;
        j += (RandN.Int(j));
        if (j > 8) { j = 8; }
        if (j < 0) { j = 0; }
        k = RandN.Int(9 - j);
        j |= (j + k) << 4;
        neuerVerein.m_Fans.m_Fanaufmax = (byte)(j);

        // The stadium type is chosen for 70 percent of the expected spectators at this rank, e.g.
        // 10000 expected gives a hall for 7000.
        m = neuerVerein.m_Fans.GetZuschauerzahl(Ligastufe);
        m *= 7; m /= 10; // *.7
        neuerVerein.m_Stadion.SetHallentyp(neuerVerein.m_Stadion.GetPassendeHalle(m));

        // Passiv managen
        if (passiveMannschaft)
        {
            neuerVerein.m_Attribute |= 64;
        }
        // The squad is sorted before StartEinstellung and Saisonstart(false) run on the finished
        // club.
        neuerVerein.m_mannschaft.SortMannschaft();
        //Mannschaft mitgeben
        neuerVerein.StartEinstellung();
        neuerVerein.Saisonstart(false);
        return true;
    }

    /// <summary>
    /// Returns the highest m_Rang among the leagues, or 0 when there are none.
    /// </summary>
    public int GetLigenTiefe()
    {
        int Ligastufe = 0;
        int j, m;

        for (m = m_Ligen.Count, j = 0; j < m; j++)
        {
            Liga tLiga = m_Ligen[j];
            if (tLiga.m_Rang > Ligastufe)
            {
                Ligastufe = tLiga.m_Rang;
            }
        }
        return Ligastufe;
    }

    /// <summary>
    /// Looks for a club with exactly this name, first in every league, then among
    /// m_RestMannschaften, and returns the first hit through Mannschaft; on a miss Mannschaft is
    /// left as it was.
    /// </summary>
    public bool Search(string Name, ref Verein Mannschaft)
    {
        for (int j = 0, m = m_Ligen.Count; j < m; j++)
        {
            Liga tLiga = m_Ligen[j];

            {
                var j1 = tLiga.m_Mannschaften.Count;
                for (var k = 0; k < j1; k++)
                {
                    Verein tVerein = tLiga.m_Mannschaften[k];
                    if (tVerein.m_Name == Name)
                    {
                        Mannschaft = tVerein;
                        return true;
                    }
                }
            }
        }

        for (int j = 0, m = m_RestMannschaften.Count; j < m; j++)
        {
            Verein tVerein = m_RestMannschaften[j];
            if (tVerein.m_Name == Name)
            {
                Mannschaft = tVerein;
                return true;
            }
        }
        return false;
    }

    public string GetZusVereinsname()
    {
        string Name = "";
        bool gefunden = false;
        int test = 0;
        int k = 0;

        Verein neuerVerein = null;
        while (!gefunden)
        {
            test = UnityEngine.Random.Range(0, 20);
            Name = Nation_H.s_VereinsPrfx[test] + " " + t_Name;
            if (!Search(Name, ref neuerVerein))
            {
                return Name;
            }
            k++;
            if (k > 10)
            {
                break;
            }
        }
        test = UnityEngine.Random.Range(0, 20);
        k = 0;
        Name = Nation_H.s_VereinsPrfx[test] + " " + t_Name + " I";
        while (!gefunden)
        {
            if (!Search(Name, ref neuerVerein))
            {
                return Name;
            }
            Name = Name + "I";
            k++;
            if (k > 10)
            {
                break;
            }
        }
        return Name;
    }

    /// <summary>
    /// True when two or more leagues share the smallest m_Rang value found in 0..254, for example
    /// two parallel leagues at rank 1; false with no leagues or a single league at that rank.
    /// </summary>
    public bool ObMehrfachLiga()
    {
        int j, m;
        int Stufe = 0;
        int Stufen = 0;

        // höchste vorhandene Ligastufe suchen
        for (j = 0, m = 255; j < 255; j++)
        {
            int i;
            int m1;
            for (i = 0, m1 = m_Ligen.Count; i < m1; i++)
            {
                // The scan runs upward from 0 and stops at the first rank value in use, the
                // smallest number; setting j to 255 ends the outer loop.
                if (m_Ligen[i].m_Rang == j)
                {
                    Stufe = j;
                    j = 255;
                    break;
                }
            }
        }
            

        // Prüfe Doppelte Ligen
        Stufen = 0;
        // Counts leagues at that rank, stopping as soon as a second one is found.
        for (j = 0; j < m_Ligen.Count; j++)
        {
            Liga tLiga = m_Ligen [j];
            if (tLiga.m_Rang == Stufe) {
                Stufen++;
                if (Stufen > 1)break;
            }
        }
        if (Stufen > 1) {
            return true;
        }
        return false;
    }
    // Löscht die restmannschaften nummeriert wieder als Amateurmannschaften ein
    public void ClearRestmannschaften(int abPosition)
    {
        // Moves every club from index abPosition onward back into the amateur pool as name, ID and
        // crest, skipping clubs without a name, then removes them from m_RestMannschaften; an
        // index at or past the end does nothing.
        if (abPosition >= m_RestMannschaften.Count)
        {
            return;
        }
        Verein tVerein;
        for (int k = abPosition, l = m_RestMannschaften.Count; k < l; k++)
        {
            tVerein = m_RestMannschaften[k];
            if (tVerein.m_Name.Length > 0)
            {
                m_Amateurvereine.Add(tVerein.m_Name);
                m_AmateurvereineID.Add(tVerein.m_MannschaftsID);
                m_AmateurvereineWappen.Add(tVerein.m_Wappen);
            }
            tVerein = null;
        }

        m_RestMannschaften.RemoveRange(abPosition,m_RestMannschaften.Count-abPosition);
    }

    /// <summary>
    /// National points plus a tenth of the national-team points, raised to 1 when the sum is 0, so
    /// it never returns 0; e.g. 40 and 15 give 41.5.
    /// </summary>
    public float GetDSPunkte()
    {
        float tWert = 0;

        tWert += m_natPunkte;
        tWert += (m_NationalteamPunkte / 10f);

        if (tWert == 0)
        {
            tWert = 1;
        }
        return tWert;
    }

    /// <summary>
    /// Only m_natPunkte counts here, raised to 1 when 0.
    /// </summary>
    public float GetVereinsteamPunkte()
    {
        float tWert = 0;

        tWert += (m_natPunkte);

        if (tWert == 0)
        {
            tWert = 1;
        }
        return tWert;
    }

    public int GetNationalteamPunkte()
    {
        return m_NationalteamPunkte;
    }

    // Gibt den Pokalsieger zurück
    public Verein GetPokalsiegerStart()
    {
        // Returns the first club, in league order, flagged m_aktuPokal, or Verein_H.leerMannschaft
        // when no club is flagged.
        int i, m, j, p;
        Liga tLiga;
        Verein tVerein;

        for (i = 0, m = m_Ligen.Count; i < m; i++)
        {
            tLiga = m_Ligen[i];
            for (p = tLiga.m_Mannschaften.Count, j = 0; j < p; j++)
            {
                tVerein = tLiga.m_Mannschaften[j];
                if (tVerein.m_aktuPokal == true)
                {
                    return tVerein;
                }
            }
        }
        return Verein_H.leerMannschaft;
    }
    // Gibt den Meister zurück
    public Verein GetMeisterStart()
    {
        // Same search for the first club flagged m_aktuMeister, with the same fallback.
        int i, m, j, p;
        Liga tLiga;
        Verein tVerein;

        for (i = 0, m = m_Ligen.Count; i < m; i++)
        {
            tLiga = m_Ligen[i];
            for (p = tLiga.m_Mannschaften.Count, j = 0; j < p; j++)
            {
                tVerein = tLiga.m_Mannschaften[j];
                if (tVerein.m_aktuMeister == true)
                {
                    return tVerein;
                }
            }
        }
        return Verein_H.leerMannschaft;
    }

    // Gibt falls sie vorhanden sind die EP Teilnehmer aus der Liga zurück
    // Start = Listenposition, Anzahl = Anzahl der Teilnehmer
    // Teilnehmer werden auf Startpos abgelegt und hochgesetzt
    // Fehlende Teilnehmer werden mit neu erzeugten Mannschaften aufgefüllt
    public bool GetEPTeilnehmer(int Start, int Anzahl, int Startpos, List<Verein> Teilnehmer, List<ushort> TeilnehmerID)
    {
        // Teilnehmer and TeilnehmerID are written by index, so both must already have slots up to
        // Startpos + Anzahl - 1. Always returns true; an Anzahl of zero or less returns at once.
        if (Anzahl <= 0)
        {
            return true;
        }

        int i, m;
        Liga tLiga;
        int Stufe = 0;
        int StufeMax = 0;
        int Test = 0;

        // Nations with several top-rank leagues take clubs from the fourth national cup
        // m_natPokale[3], which Starteinstellungen fills; others take them from the old tables by
        // rank. Start and Anzahl move together, so Start + Anzahl stays the end place throughout.
        if (ObMehrfachLiga())
        {
            // Einsortieren
            Pokal tPokal = m_natPokale[3];
            Test = Start + Anzahl;
            if (Test > tPokal.m_TeilnehmerAlt.Count)
            {
                Test = tPokal.m_TeilnehmerAlt.Count;
            }
            while (Start < Test)
            {
                Teilnehmer[Startpos] = tPokal.m_TeilnehmerAlt[Start];
                TeilnehmerID[Startpos] = Teilnehmer[Startpos].m_MannschaftsID;
                Start++;
                Anzahl--;
                Startpos++;
            }
        }
        else
        {
            // Sortieren
            for (Stufe = 0, StufeMax = 256, m = m_Ligen.Count; Stufe < StufeMax; Stufe++)
            {
                for (i = 0; i < m; i++)
                {
                    tLiga = m_Ligen[i];
                    if (tLiga.m_Rang == Stufe)
                    {
                        Test = Start + Anzahl;
                        if (Test > tLiga.m_Mannschaften.Count)
                        {
                            Test = tLiga.m_Mannschaften.Count;
                        }
                        while (Start < Test)
                        {
                            Teilnehmer[Startpos] = tLiga.m_Mannschaften[tLiga.m_TabellenplatzAlt[Start] - 1];
                            TeilnehmerID[Startpos] = Teilnehmer[Startpos].m_MannschaftsID;
                            Anzahl--;
                            Startpos++;
                            Start++;
                        }
                    }
                }
            }
        }

        // mit Zufallsmannschaften auffüllen
        int nationenTeams;
        // Remaining slots get fresh clubs from CreateRandomMannschaft at rank 1 with 100 percent
        // strength and 70 percent spread, each taken as the last element of m_RestMannschaften;
        // the loop ends because that call always returns true.
        nationenTeams = m_RestMannschaften.Count;
        while (Anzahl > 0)
        {
            if (CreateRandomMannschaft(1, 100, 70))
            {
                Teilnehmer[Startpos] = m_RestMannschaften[m_RestMannschaften.Count - 1];
                TeilnehmerID[Startpos] = Teilnehmer[Startpos].m_MannschaftsID;
                Startpos++;
                Anzahl--;
            }
        }
        return true;
    }

    /// <summary>
    /// Unweighted mean of the league averages; 0 when there are no leagues, since the divisor is
    /// then set to 1.
    /// </summary>
    public float GetStaerkeDurchschnitt()
    {
        Liga tLiga;
        float Staerke = 0;
        int Anzahl;
        int i;

        for (Anzahl = ExtensionMethods.GetSize(m_Ligen), i = 0; i < Anzahl; i++)
        {
            tLiga = ExtensionMethods.GetAt(m_Ligen, i);
            Staerke += tLiga.GetStaerkeDurchschnitt();
        }
        if (Anzahl == 0)
        {
            Anzahl = 1;
        }
        Staerke /= (float)Anzahl;

        return Staerke;
    }

    /// <summary>
    /// Updates the team hierarchy of all three national teams, then runs each league's month start.
    /// </summary>
    public void MonatBeginn()
    {
        m_Nationalteam.m_mannschaft.calcMannschaftsHierachie();
        m_NationalteamU21.m_mannschaft.calcMannschaftsHierachie();
        m_NationalteamU19.m_mannschaft.calcMannschaftsHierachie();

        for (int j = 0; j < m_Ligen.Count; j++)
        {
            m_Ligen[j].MonatBeginn();
        }
    }

    /// <summary>
    /// Gives the senior national team the stadium with the diewievieltgrosse-th largest capacity
    /// among all league clubs; the argument indexes arrays of ten, so it must lie in 0..9.
    /// </summary>
    public void Hallen_nach_Groesse_Nationalteam_zuordnen(int diewievieltgrosse)
    {
        int[] arena = new int[10];
        int[] arenaid = new int[10];
        int[] arenaid2 = new int[10];
        int aktstadion = 0;
        int i = 0;
        int l = 0;
        int anzahlstadien = 0;
        int anzahlmannschaften = 0;
        Stadion liga_stadion;
        Verein aktverein = Verein_H.leerMannschaft;

        aktstadion = 0;
        l = 0;
        anzahlstadien = ExtensionMethods.GetSize(m_Ligen);

        for (int merkarena = 0; merkarena < 10; merkarena++)
        {
            arena[merkarena] = 0;
            arenaid[merkarena] = 0;
            arenaid2[merkarena] = 0;
        }
        // Pass n records in arena, arenaid and arenaid2 the capacity, league index and club index
        // of the largest stadium not above pass n-1's value; a capacity equal to an earlier pick
        // is taken only for a club not already picked. Example: capacities 20000, 20000, 15000
        // give pass 0 the first club, pass 1 the second, pass 2 the third. A pass that finds
        // nothing keeps capacity 0 and indices 0.
        for (int wie_oft = 0; wie_oft < 10; wie_oft++)
        {
            aktstadion = 0;
            i = 0;
            while (i < anzahlstadien)
            {
                Liga aktliga = ExtensionMethods.GetAt(m_Ligen, i);

                anzahlmannschaften = ExtensionMethods.GetSize(aktliga.m_Mannschaften);
                l = 0;
                while (l < anzahlmannschaften)
                {
                    aktverein = ExtensionMethods.GetAt(aktliga.m_Mannschaften, l);
                    aktstadion = aktverein.m_Stadion.GetPlaetze();
                    if (wie_oft > 0)
                    {
                        if ((aktstadion > arena[wie_oft]) && ((aktstadion) <= (arena[wie_oft - 1])))
                        {
                            if ((aktstadion) < (arena[wie_oft - 1]))
                            {
                                arena[wie_oft] = aktstadion;
                                arenaid[wie_oft] = i;
                                arenaid2[wie_oft] = l;
                            }
                            else
                            {
                                int merkk = 0;
                                bool altbestimmen = true;
                                while (merkk < wie_oft)
                                {
                                    if ((i == arenaid[merkk]) && (l == arenaid2[merkk]))
                                    {
                                        altbestimmen = false;
                                    }
                                    merkk++;
                                };
                                if (altbestimmen == true)
                                {
                                    arena[wie_oft] = aktstadion;
                                    arenaid[wie_oft] = i;
                                    arenaid2[wie_oft] = l;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (aktstadion > arena[wie_oft])
                        {
                            arena[wie_oft] = aktstadion;
                            arenaid[wie_oft] = i;
                            arenaid2[wie_oft] = l;
                        }
                    }
                    l++;
                };
                i++;
            };
        };


        if (ExtensionMethods.GetSize(m_Ligen) > arenaid[diewievieltgrosse])
        {
            Liga aktliga = ExtensionMethods.GetAt(m_Ligen, arenaid[diewievieltgrosse]);
            if (ExtensionMethods.GetSize(aktliga.m_Mannschaften) > arenaid2[diewievieltgrosse])
            {
                aktverein = ExtensionMethods.GetAt(aktliga.m_Mannschaften, arenaid2[diewievieltgrosse]);
                liga_stadion = aktverein.m_Stadion;
                m_Nationalteam.m_Stadion = liga_stadion;
            }
        }
        // If the stadium of aktverein, the picked club when the lookup above succeeded, has fewer
        // than 100 seats, the largest stadium from pass 0 is used instead.
        if ((aktverein.m_Stadion.GetPlaetze() < 100) && (ExtensionMethods.GetSize(m_Ligen) > arenaid[0]))
        {
            Liga aktliga = ExtensionMethods.GetAt(m_Ligen, arenaid[0]);
            if (ExtensionMethods.GetSize(aktliga.m_Mannschaften) > arenaid2[0])
            {
                aktverein = ExtensionMethods.GetAt(aktliga.m_Mannschaften, arenaid2[0]);
                liga_stadion = aktverein.m_Stadion;
                m_Nationalteam.m_Stadion = liga_stadion;
            }
        }
    }
    /// <summary>
    /// Runs LoadFill of each national cup, then each league, then each playoff cup, yielding every
    /// nested enumerator in that order.
    /// </summary>
    public System.Collections.IEnumerator LoadFill()
    {
        int timer = 0;
        int timermax = 0;

        // Pokale Initialisieren 
        timermax = ExtensionMethods.GetSize(m_natPokale);
        for (timer = 0; timer < timermax; timer++)
        {
            Pokal tPokal = ExtensionMethods.GetAt(m_natPokale, timer);
            yield return tPokal.LoadFill();
        }

        // Ligen Initialisieren 
        timermax = ExtensionMethods.GetSize(m_Ligen);

        for (timer = 0; timer < timermax; timer++)
        {
            Liga tLiga = ExtensionMethods.GetAt(m_Ligen, timer);
            yield return tLiga.LoadFill();
        }

        // Relegationsspiele
        timermax = ExtensionMethods.GetSize(m_Relegationen);

        for (timer = 0; timer < timermax; timer++)
        {
            Pokal tPokal = ExtensionMethods.GetAt(m_Relegationen, timer);
            yield return tPokal.LoadFill();
        }
    }

    // Generiert alle Relegationspokale
    public void GenerateRelegation(Liga pLiga)
    {

        // Stops when pLiga.m_Rang exceeds the league count or more than two playoff places are
        // configured.
        if ((m_Ligen.Count < pLiga.m_Rang) || (pLiga.m_Abs_RG_Teilnehmer > 2)) { Deb.LogFehler("Relegation fällt aus, keine Liga da " + pLiga.m_Name); return; }
        

        // The partner league is the one at list index pLiga.m_Rang; when ranks count from 1 in
        // list order, that is the league directly below. Without one, the lower half of the
        // pairing comes from clubs outside the leagues.
        Liga nextLiga = null;
        if (m_Ligen.Count > pLiga.m_Rang)
        {
            nextLiga = m_Ligen[pLiga.m_Rang];
        }

        Pokal tPokal = new Pokal(this);
        // Playoff places cannot exceed relegation places, e.g. 2 configured with 1 relegated
        // becomes 1.
        if (pLiga.m_Abs_RG_Teilnehmer > pLiga.m_Absteiger)
        {
            pLiga.m_Abs_RG_Teilnehmer = pLiga.m_Absteiger;
        }

        // The cup gets twice the playoff count as participants, one club from each league per
        // pairing; a single pairing sets m_Spielegg to 2, two pairings set it to 1.
        Liga_H.CreatePokal(this, tPokal, true, false, (pLiga.m_Abs_RG_Teilnehmer * 2), 1, pLiga.m_maxKadergroesse);
        tPokal.m_Runden = 1;
        tPokal.m_Pokaltyp = 7;
        tPokal.m_Name = Sprache.Text(1857) + " ";
        tPokal.m_Name += pLiga.m_Name;
        tPokal.m_AuswechselMoeglichkeiten = pLiga.m_AuswechselMoeglichkeiten;
        tPokal.m_maxKadergroesse = pLiga.m_maxKadergroesse;

        if (pLiga.m_Abs_RG_Teilnehmer == 1) {
            tPokal.m_Spielegg = 2;
        } else {
            tPokal.m_Spielegg = 1;
        }

        // 1. Teilnehmer oben abschöpfen
        if (tPokal.m_Aktiviert) {
            RelegationsteilnehmerFestlegenOben(pLiga, tPokal);
            RelegationsteilnehmerFestlegenUnten(pLiga, nextLiga, tPokal);
        }
        

        // Pokalerstellung erfolgreich
        if (tPokal.m_Aktiviert)
        {

            m_Relegationen.Add(tPokal);
        }
        tPokal.m_aktSpieltag = 1;
        if (ExtensionMethods.GetSize(tPokal.m_RundenTeilnehmer) != 0) { tPokal.ClearRundenTeilnehmer(); }
        tPokal.PokalSpielplan();
        PokalSpielTag.PrepareNextRunde(tPokal);

        // Kalender Global
        Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(tPokal);

        // Kalender für Spieler
        for (int j = 0; j < Game.MitspielerAnzahl; j++)
        {
            tPokal.FillSpielTermine(Game.nutzer[j], 0);
        }
    }
    /// <summary>
    /// Takes m_Abs_RG_Teilnehmer clubs from the upper league starting at its first relegation place
    /// in the current ranking. Example: 18 clubs, 3 relegated and 1 playoff place start at index
    /// 15, so the 16th-placed club plays. A position outside the ranking is filled by a random club
    /// outside the leagues, with origin rank + 1, when more than two exist; otherwise that slot
    /// stays empty.
    /// </summary>
    public void RelegationsteilnehmerFestlegenOben(Liga pLiga, Pokal pPokal)
    {
        // n Teilnehmer aus diesem Pokal nehmen
        Liga_H.CalcRangfolge(pLiga.m_Mannschaften, false, false, null);
        // Festlegung des richtigen Startpunktes aus der Rangfolge
        int startPoint = Liga_H.s_Rangfolge.Count - pLiga.m_Absteiger;
        int EndPoint = startPoint + pLiga.m_Abs_RG_Teilnehmer;
        int dd = 0;
        for (; startPoint < EndPoint; startPoint++) { 
            if (startPoint < 0 || startPoint >= Liga_H.s_Rangfolge.Count) {
                if (ExtensionMethods.GetSize(m_RestMannschaften) > 2) {
                    int randomPoint = ExtensionMethods.GetSize(m_RestMannschaften);
                    randomPoint = RandN.GetZufallRange(0, randomPoint);
                    pPokal.m_Teilnehmer.Add(ExtensionMethods.GetAt(m_RestMannschaften, randomPoint));
                    pPokal.m_TeilnehmerID.Add(ExtensionMethods.GetAt(m_RestMannschaften, randomPoint).m_MannschaftsID);
                    pPokal.m_Herkunft.Add((byte)(pLiga.m_Rang + 1));
                }
            } else {
                pPokal.m_Teilnehmer.Add(Liga_H.s_Rangfolge[startPoint]);
                pPokal.m_TeilnehmerID.Add(Liga_H.s_Rangfolge[startPoint].m_MannschaftsID);
                pPokal.m_Herkunft.Add(pLiga.m_Rang);
                Deb.Log("Relegation von oben " + Liga_H.s_Rangfolge[startPoint].m_Name);
            
            }
            dd++;
        }
    }
    /// <summary>
    /// Takes clubs from the lower league's ranking starting at index Absteiger minus playoff
    /// places, e.g. 3 relegated and 1 place give index 2, the third-placed club. Without a lower
    /// league, random clubs outside the leagues fill the slots with origin 3, and whenever two or
    /// fewer such clubs exist the cup is deactivated.
    /// </summary>
    public void RelegationsteilnehmerFestlegenUnten(Liga obenLiga, Liga untenLiga, Pokal pPokal)
    {
        int startPoint = obenLiga.m_Absteiger - obenLiga.m_Abs_RG_Teilnehmer;
        int EndPoint = startPoint + obenLiga.m_Abs_RG_Teilnehmer;
        int dd = 0;
        if (untenLiga != null)
        {
            Liga_H.CalcRangfolge(untenLiga.m_Mannschaften, false, false, null);
            for (; startPoint < EndPoint; startPoint++)
            {
                if (startPoint < 0 || startPoint >= Liga_H.s_Rangfolge.Count)
                {
                    if (ExtensionMethods.GetSize(m_RestMannschaften) > 2)
                    {
                        int randomPoint = ExtensionMethods.GetSize(m_RestMannschaften);
                        randomPoint = RandN.GetZufallRange(0, randomPoint);
                        pPokal.m_Teilnehmer.Add(ExtensionMethods.GetAt(m_RestMannschaften, randomPoint));
                        pPokal.m_TeilnehmerID.Add(ExtensionMethods.GetAt(m_RestMannschaften, randomPoint).m_MannschaftsID);
                        pPokal.m_Herkunft.Add(untenLiga.m_Rang);
                    }
                }
                else
                {
                    pPokal.m_Teilnehmer.Add(Liga_H.s_Rangfolge[startPoint]);
                    pPokal.m_TeilnehmerID.Add(Liga_H.s_Rangfolge[startPoint].m_MannschaftsID);
                    Deb.Log("Relegation von Unten " + Liga_H.s_Rangfolge[startPoint].m_Name);
                    pPokal.m_Herkunft.Add(untenLiga.m_Rang);
                }
                dd++;
            }
        } else
        {
            for (; startPoint < EndPoint; startPoint++)
            {
                if (ExtensionMethods.GetSize(m_RestMannschaften) > 2)
                {
                    int randomPoint = ExtensionMethods.GetSize(m_RestMannschaften);
                    randomPoint = RandN.GetZufallRange(0, randomPoint);
                    Verein restMannschaft = ExtensionMethods.GetAt(m_RestMannschaften, randomPoint);
                    pPokal.m_Teilnehmer.Add(restMannschaft);
                    pPokal.m_TeilnehmerID.Add(restMannschaft.m_MannschaftsID);
                    pPokal.m_Herkunft.Add(3);
                }
                else
                {
                    pPokal.m_Aktiviert = false;
                }
                dd++;
            }
        }
    }
    /// <summary>
    /// Ends the season of every league, yielding each nested enumerator, then of every club outside
    /// the leagues.
    /// </summary>
    public System.Collections.IEnumerator Saisonende()
    {
        int timer = 0;
        int timermax = 0;

        timermax = ExtensionMethods.GetSize(m_Ligen);

        for (timer = 0; timer < timermax; timer++)
        {
            Liga tLiga = ExtensionMethods.GetAt(m_Ligen, timer);
            yield return tLiga.Saisonende();
        }

        for (timer = 0, timermax = ExtensionMethods.GetSize(m_RestMannschaften); timer < timermax; timer++)
        {
            m_RestMannschaften[timer].Saisonende();
        }
    }

    /// <summary>
    /// Delegates the yearly revaluation to the nation's transfer list.
    /// </summary>
    public void AufAbWertung()
    {
        transferliste.AufAbWertung();
    }

    /// <summary>
    /// Promotion and relegation, league by league from the top: the clubs GetAbsteiger returns for
    /// places 1..Absteiger are each paired with the next club of a promotion pool, taken from
    /// league i+1 or, for the last league, drawn from m_RestMannschaften. A club that won the
    /// playoff cup at the same index keeps its place and its pairing is skipped. The method returns
    /// after handling the last league.
    /// </summary>
    private void AufAbstieg()
    {
        Liga tLiga;
        Verein tVerein;
        List<Verein> abstiegPool = new List<Verein>();
        Verein RelegationsVerein = null;
        Liga naechsteLiga = null;
        List<Verein> aufstiegPool = new List<Verein>();

        for (int i = 0; i < m_Ligen.Count; i++)
        {
            ExtensionMethods.RemoveAll(aufstiegPool);
            ExtensionMethods.RemoveAll(abstiegPool);

            tLiga = m_Ligen[i];
            int Absteiger = tLiga.m_Absteiger;
            Deb.Log(tLiga.m_Name + " Absteiger " + tLiga.m_Name + ":" + Absteiger.ToString());
            // einfacherer Weg die N-ten Mannschaften zu holen
            for (int j = 1; j <= Absteiger; j++)
            {
                tVerein = tLiga.GetAbsteiger(j, false);
                abstiegPool.Add(tVerein);
            }

            int anzRele = (byte)tLiga.m_Abs_RG_Teilnehmer;
            Deb.Log("Relegaionsteilnehmer " + tLiga.m_Name + ":" + anzRele.ToString());
            if (anzRele > 0)
            {
                // The winner is read as the first m_TeilnehmerAlt entry of the playoff cup at the
                // same index as this league.
                if (m_Relegationen.Count > i)
                {
                    RelegationsVerein = m_Relegationen[i].m_TeilnehmerAlt[0];
                    Deb.Log("Sieger Relegation " + m_Relegationen[0].m_Name + " " + m_Relegationen[i].m_TeilnehmerAlt[0].m_Name);
                }
                else
                {
                    RelegationsVerein = null;
                }
            }

            // Aufstiegspool
            if (m_Ligen.Count > i + 1)
            {
                naechsteLiga = m_Ligen[i + 1];

                // Up to Absteiger clubs from the next league through GetAufsteiger, limited by the
                // length of its old table.
                for (int j = 0; j < (int)Absteiger; j++)
                {
                    Deb.Log("m_TabellenplatzAlt" + naechsteLiga.m_TabellenplatzAlt.Count.ToString());
                    if (naechsteLiga.m_TabellenplatzAlt.Count > j)
                    {
                        tVerein = naechsteLiga.GetAufsteiger(j, false);
                        aufstiegPool.Add(tVerein);
                    }
                }
            }
            else
            {
                // unterste Liga: Aufsteiger kommen aus den Restmannschaften
                if (m_RestMannschaften.Count > 0 && tLiga.m_Mannschaften.Count > 4)
                {
                    // Bottom league, only with clubs outside the leagues and more than four clubs
                    // in it: while fewer than twice the relegation count and fewer than ten
                    // outside clubs exist, a new random club is made before each pick. Example: 2
                    // relegated and 3 outside clubs create a club before each of the two picks,
                    // leaving 3 outside clubs.
                    int restCount = m_RestMannschaften.Count;
                    for (int j = Absteiger; j > 0; j--)
                    {
                        if (restCount < tLiga.m_Absteiger * 2 && restCount < 10)
                        {
                            CreateRandomMannschaft(GetLigenTiefe(), 80, 110);
                        }
                        restCount = m_RestMannschaften.Count;
                        int positionInRest = RandN.GetZufallRange(0, restCount);
                        aufstiegPool.Add(m_RestMannschaften[positionInRest]);
                        m_RestMannschaften.RemoveAt(positionInRest);
                    }

                    for (int j = 0; j < Absteiger; j++)
                    {
                        if (abstiegPool[j] == RelegationsVerein)
                        {
                            // RelegationsVerein ist der sieger der ebenendarüberliegenden Relegation
                            continue;
                        }
                        // The relegated club goes to m_RestMannschaften through the ref argument,
                        // and the first pooled club takes its place.
                        tLiga.AbstiegAusfuehreUntersteLiga(abstiegPool[j], ref m_RestMannschaften, aufstiegPool[0]);
                        aufstiegPool.RemoveAt(0);
                    }
                }
                return;
            }

            for (int j = 0; j < Absteiger; j++)
            {
                if (abstiegPool[j] == RelegationsVerein)
                {
                    // RelegationsVerein ist der sieger der ebenendarüberliegenden Relegation
                    continue;
                }
                // A pairing runs only while both pools hold clubs and a next league exists.
                if (abstiegPool.Count > 0 && aufstiegPool.Count > 0 && naechsteLiga != null)
                {
                    tLiga.AbstiegAusfuehren(abstiegPool[j], naechsteLiga, aufstiegPool[0]);
                    aufstiegPool.RemoveAt(0);
                }
            }
        }
    }

    /// <summary>
    /// Closes the week of every league in list order.
    /// </summary>
    public void WochenAbschluss()
    {
        int i, m;

        for (m = ExtensionMethods.GetSize(m_Ligen), i = 0; i < m; i++)
        {
            Liga tLiga = ExtensionMethods.GetAt(m_Ligen, i);
            tLiga.WochenAbschluss();
        }
    }

    /// <summary>
    /// Season start in fixed order: national cups reset and started; in a running game (Spielbeginn
    /// false) promotion and relegation, then every playoff cup reset and the list cleared; leagues
    /// started; the largest stadium given to the senior team; its season start and mood adjustment;
    /// rest players; and, again only in a running game, points halved and the transfer list's
    /// retirements and transfer window.
    /// </summary>
    public void Saisonstart(bool Spielbeginn)
    {
        int i, m, j;

        // Nat Pokale saisonstart
        for (m = ExtensionMethods.GetSize(m_natPokale), i = 0; i < m; i++)
        {
            Pokal tPokal = ExtensionMethods.GetAt(m_natPokale, i);
            tPokal.Rueckstellung();
            tPokal.Saisonstart(this, null, Spielbeginn);
        }

        if (!Spielbeginn)
        {
            // Abstieg, Aufstieg und Restmannschaft
            AufAbstieg();
            // After clearing, GenerateRelegation has to build new playoff cups before the next
            // AufAbstieg can read any winner.
            for (i = 0; i < m_Relegationen.Count; i++)
            {
                m_Relegationen[i].Rueckstellung();
            }

            m_Relegationen.Clear();
        }

        // Liga Saisonstart
        for (m = ExtensionMethods.GetSize(m_Ligen), i = 0; i < m; i++)
        {
            Liga tLiga = ExtensionMethods.GetAt(m_Ligen, i);
            tLiga.Saisonstart(Spielbeginn);
        }

        int k;
        int Anzahl;
        Verein tVerein;
        for (i = 0, m = ExtensionMethods.GetSize(m_Ligen); i < m; i++)
        {
            Liga tLiga = ExtensionMethods.GetAt(m_Ligen, i);
            for (k = 0, Anzahl = ExtensionMethods.GetSize(tLiga.m_Mannschaften); k < Anzahl; k++)
            {
                tVerein = ExtensionMethods.GetAt(tLiga.m_Mannschaften, k);
            }
        }
        int j1;
        int k1;
        int stadion;
        Liga tLiga1;
        Verein tVerein2;

        int j2 = 0;
        int k2 = 0;
        int merk = 0;
        k = 0;
        // Default Mannschaft der Nationalmannschaft
        j1 = ExtensionMethods.GetSize(m_Ligen);
        j2 = 0;
        k1 = 0;
        while (j2 < j1)
        {
            tLiga1 = ExtensionMethods.GetAt(m_Ligen, j2);
            k2 = ExtensionMethods.GetSize(tLiga1.m_Mannschaften);
            for (int k3 = 0; k3 < k2; k3++)
            {
                tVerein2 = ExtensionMethods.GetAt(tLiga1.m_Mannschaften, k3);
                stadion = tVerein2.m_Stadion.GetPlaetze();
                if (stadion > merk)
                {
                    merk = stadion;
                    k1 = j2;
                    k = k3;
                }
            }
            j2++;
        }

        if (ExtensionMethods.GetSize(m_Ligen) > k1)
        {
            Liga aktliga = ExtensionMethods.GetAt(m_Ligen, k1);
            if (ExtensionMethods.GetSize(aktliga.m_Mannschaften) > k)
            {
                tVerein = ExtensionMethods.GetAt(aktliga.m_Mannschaften, k);
                Stadion liga_stadion = tVerein.m_Stadion;
                m_Nationalteam.m_Stadion = liga_stadion;
            }
        }



        // Mannschaft betreuen lassen
        m_Nationalteam.Saisonstart(Spielbeginn);

        // Random Trainingswiederholungen
        if ((Main.instance.GetSpielewelt().weltKalender.getaktJahr() & 1) != 0)
        {
            if (m_Nationalteam.m_mannschaft.m_Stimmung < 75)
            {
                m_Nationalteam.m_mannschaft.m_Stimmung += (byte)((100 - m_Nationalteam.m_mannschaft.m_Stimmung) / 3);
            }
            else if (m_Nationalteam.m_mannschaft.m_Stimmung > 125)
            {
                m_Nationalteam.m_mannschaft.m_Stimmung -= (byte)((m_Nationalteam.m_mannschaft.m_Stimmung - 100) / 3);
            }

            if (m_Nationalteam.m_mannschaft.m_Siegeswille < 75)
            {
                m_Nationalteam.m_mannschaft.m_Siegeswille += (byte)((100 - m_Nationalteam.m_mannschaft.m_Siegeswille) / 3);
            }
            else if (m_Nationalteam.m_mannschaft.m_Siegeswille > 125)
            {
                m_Nationalteam.m_mannschaft.m_Siegeswille -= (byte)((m_Nationalteam.m_mannschaft.m_Siegeswille - 100) / 3);
            }
        }



        for (m = m_RestSpieler.Count, j = 0; j < m; j++)
        {
            m_RestSpieler[j].Saisonstart(Spielbeginn);
        }

        if (!Spielbeginn)
        {
            NatPunkteVergabeSaisonende();
        }

        if (!Spielbeginn)
        {
            transferliste.Ruhestand();
            transferliste.StarteWechselPeriode();
        }
    }

    /// <summary>
    /// Halves each points value above 1 by integer division: 5 becomes 2, while 1 and 0 stay.
    /// </summary>
    public void NatPunkteVergabeSaisonende()
    {
        if (m_natPunkte > 1)
        {
            m_natPunkte /= 2;
        }
        if (m_NationalteamPunkte > 1)
        {
            m_NationalteamPunkte /= 2;
        }
    }

    /// <summary>
    /// Gives pMannschaft a new coach (Trainer) or manager (Manager) matched to its squad strength:
    /// the pool entry closest in competence is used when within 2, otherwise a new person is
    /// generated. The person replaced may take over the used pool slot. Returns false only when
    /// generation fails.
    /// </summary>
    public bool ChangePersonal(ref Verein pMannschaft, bool Trainer, bool TWTrainer, bool Manager, bool Nationalteam = false)
    {
        string Name = "";
        string VorName = "";
        byte Kompetenz = 0;
        uint Geburtstag = 0;
        float fStaerke = 0;
        bool ret = true;
        bool obNutzer = false;
        int i = 0;
        int j = 0;
        int s = 0;
        int swap = 0;

        fStaerke = pMannschaft.m_mannschaft.GetStaerkeDurchschnitt();
        // The coach competence list when Trainer is set, otherwise the manager list.
        List<byte> kompetenzen = Trainer ? m_TrnKomp_Einstellungen : m_ManKompetenzen;

        // Sicherheitsprüfung Nutzerverein
        Nutzer tNutzer = null;
        // When the club belongs to a user who by name is its current coach or manager, obNutzer
        // keeps that person out of the pool.
        if (Verein_H.obSpielmannschaftNutzer(pMannschaft, ref tNutzer, false))
        {
            if (Trainer)
            {
                if (tNutzer.m_Name == pMannschaft.m_mannschaft.m_coTrainer.m_TrnName && tNutzer.m_Vorname == pMannschaft.m_mannschaft.m_coTrainer.m_TrnVorname)
                {
                    obNutzer = true;
                }
            }
            else if (Manager)
            {
                if (tNutzer.m_Name == pMannschaft.m_manager.m_ManName && tNutzer.m_Vorname == pMannschaft.m_manager.m_ManVorname)
                {
                    obNutzer = true;
                }
            }
        }

        // erstmal passendsten aus der Datenbank der Nation suchen
        for (i = 0, j = (int)fStaerke + 1, s = -1, swap = 10; i < kompetenzen.Count; i++)
        {
            if (System.Math.Abs((kompetenzen[i] & 15) - j) < swap)
            {
                swap = System.Math.Abs((kompetenzen[i] & 15) - j);
                s = i;
            }
        }
        // weicht dieser um mehr als 2 ab, wird ein neuer generiert
        if (swap > 2)
        {
            if (!namen.GetRandomFunktionaer(ref Name, ref VorName, ref Kompetenz, ref Geburtstag, ref fStaerke, Trainer))
            {
                return false;
            }
            // For a goalkeeper coach both name fields receive "VorName Name".
            if (TWTrainer)
            {
                VorName = VorName + " " + Name;
                Name = VorName;
            }
        }
        else
        {  //... sonst wird der gefundene übernommen... und zugeteilt
            if (Trainer)
            {
                Name = m_TrnNamen[s];
                VorName = m_TrnVornamen[s];
                Kompetenz = m_TrnKomp_Einstellungen[s];
                Geburtstag = m_TrnGeburtstage[s];
            }
            else if (Manager)
            {
                Name = m_ManNamen[s];
                VorName = m_ManVornamen[s];
                Kompetenz = m_ManKompetenzen[s];
                Geburtstag = m_ManGeburtstage[s];
            }

            // The old coach takes slot s when their name is longer than one character, they are
            // under 65 and not the user; otherwise slot s is removed from all four lists, keeping
            // them aligned.
            if (Trainer)
            {
                if (pMannschaft.m_mannschaft.m_coTrainer.m_TrnName.Length > 1 && Zeit.GetAlter(pMannschaft.m_mannschaft.m_coTrainer.m_TrnGeburtstag) < 65 && !obNutzer)
                {
                    m_TrnNamen[s] = pMannschaft.m_mannschaft.m_coTrainer.m_TrnName;
                    m_TrnVornamen[s] = pMannschaft.m_mannschaft.m_coTrainer.m_TrnVorname;
                    m_TrnKomp_Einstellungen[s] = pMannschaft.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung;
                    m_TrnGeburtstage[s] = pMannschaft.m_mannschaft.m_coTrainer.m_TrnGeburtstag;
                }
                else
                {
                    m_TrnNamen.RemoveAt(s);
                    m_TrnVornamen.RemoveAt(s);
                    m_TrnKomp_Einstellungen.RemoveAt(s);
                    m_TrnGeburtstage.RemoveAt(s);
                }
            }
            if (Manager)
            {
                if (pMannschaft.m_manager.m_ManName.Length > 1 && Zeit.GetAlter(pMannschaft.m_manager.m_ManGeburtstag) < 65 && !obNutzer)
                {
                    m_ManNamen[s] = pMannschaft.m_manager.m_ManName;
                    m_ManVornamen[s] = pMannschaft.m_manager.m_ManVorname;
                    m_ManKompetenzen[s] = pMannschaft.m_manager.m_ManKompetenz;
                    m_ManGeburtstage[s] = pMannschaft.m_manager.m_ManGeburtstag;
                }
                else
                {
                    m_ManNamen.RemoveAt(s);
                    m_ManVornamen.RemoveAt(s);
                    m_ManKompetenzen.RemoveAt(s);
                    m_ManGeburtstage.RemoveAt(s);
                }
            }
        }

        if (Trainer)
        {
            pMannschaft.m_mannschaft.m_coTrainer.m_TrnName = Name;
            pMannschaft.m_mannschaft.m_coTrainer.m_TrnVorname = VorName;
            pMannschaft.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung = Kompetenz;
            pMannschaft.m_mannschaft.m_coTrainer.m_TrnGeburtstag = Geburtstag;
        }
        if (Manager)
        {
            pMannschaft.m_manager.m_ManName = Name;
            pMannschaft.m_manager.m_ManVorname = VorName;
            pMannschaft.m_manager.m_ManKompetenz = Kompetenz;
            pMannschaft.m_manager.m_ManGeburtstag = Geburtstag;
        }

        // Trainer zuordnen
        if (Trainer)
        {
            // The club handles the coach change, told whether this is a national team.
            pMannschaft.NeuerTrainer(Nationalteam);
        }
        return ret;
    }

    /// <summary>
    /// Returns the first league whose club list contains checkVerein, or null.
    /// </summary>
    public Liga getLigaVonVerein(Verein checkVerein)
    {
        int j, m;
        for (j = 0, m = m_Ligen.Count; j < m; j++)
        {
            Liga tempLiga;
            tempLiga = m_Ligen[j];
            if (tempLiga.m_Mannschaften.Contains(checkVerein))
            {
                return tempLiga;
            }
        }
        return null;
    }
    /// <summary>
    /// Name from the world table for m_LandID, independent of t_Name.
    /// </summary>
    public string GetName()
    {
        return Welt_H.Nationalitaeten[m_LandID].m_Name;
    }

    /// <summary>
    /// Walks the list from the end and returns the last league with at least minMannschaften clubs;
    /// the default 0 returns the last league, and null comes back when none qualifies or the list
    /// is empty.
    /// </summary>
    public Liga getLowestLiga(int minMannschaften = 0)
    {
        for (int i = m_Ligen.Count; i > 0; i--)
        {
            Liga tempLiga = m_Ligen[i - 1];
            if (tempLiga.m_Mannschaften.Count >= minMannschaften)
                return tempLiga;
        }
        return null;
    }

    public SRGespann GetSchiri()
    {
        // Picks a referee through RandN.GetZufall over the referee count.
        int randomSchiri = RandN.GetZufall(m_Schiedsrichter.Count);
        return m_Schiedsrichter[randomSchiri];
    }

    public void LigenTrainingsplanErstellen()
    {
        int j;
        // Builds each league's yearly training plan, from the last league to the first.
        for (j = m_Ligen.Count; j > 0; j--)
        {
            Liga tLiga;
            tLiga = m_Ligen[j - 1];
            tLiga.JahrestrainingLiga(false);
        }
    }

    /// <summary>
    /// Active means not every league is passive; with mitLigacheck the first league must also have
    /// more than three clubs.
    /// </summary>
    public bool istAktiveNation(bool mitLigacheck)
    {
        bool aktiv = false;
        if (!GetObPassiv())
        {
            if (!mitLigacheck)
            {
                aktiv = true;
            }
            else
            {
                if (m_Ligen.Count > 0 && m_Ligen[0].m_Mannschaften.Count > 3)
                {
                    aktiv = true;
                }
            }
        }
        return aktiv;
    }
}
