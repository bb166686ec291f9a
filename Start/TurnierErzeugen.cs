using System;
using System.IO;

/// <summary>
/// Writes the historical tournaments welt/Turniere/WM2022.hwl and WM1954.hwl with the project's own
/// save code (Welt.Save, as LoadClass.SaveGameWorld(false) writes Welt.hwl), each a world that
/// Main.LadeTurnier reads: the small world of Fuellen cut to one continent with one nation, whose
/// only league holds the tournament's national teams as clubs (Turnier.MannschaftenEinlesen takes
/// them in m_TabellenplatzAlt order, four after four the groups), and the world's association
/// fields as the tournament's short name (m_Verbandkurz, the file name), name (m_VerbandsPRName),
/// start date (m_VerbandsPRGeb) and duration in days (m_Startjahr, see Turnier.Fuellen); the world
/// cup (m_Weltmeisterschaft) is the tournament: groups of four in round 1, then single knockout
/// matches with a match for third place. Run as "dotnet run --project Start -- --turniere".
/// </summary>
public static partial class WeltErzeugen
{
    // Per tournament: short name, name, start, days, rounds, substitutions, then its teams in
    // group order as "name:name pool:strength:Laenderliste ID" (0: a placeholder ID, 170 on).
    // The start lies before the first match day that the calendar gives the world cup (2022 its
    // own year, WeltKalender.FuelleKatarJahr; else the season's last weeks, from 9 June 1954 on),
    // as the tournament begins on its start day (Turnier.SetTunierDatum).
    private static readonly string[][] Turniere =
    {
        new[] { "WM2022", "Weltmeisterschaft 2022", "2022-11-20", "29", "5", "5",
            "Katar:8:58:0 Ecuador:7:62:0 Senegal:12:66:0 Niederlande:5:72:121 England:4:74:55 Iran:8:60:0 USA:4:64:0 Wales:4:60:0 " +
            "Argentinien:7:76:9 Saudi-Arabien:8:58:0 Mexiko:7:64:0 Polen:11:64:0 Frankreich:1:76:69 Australien:4:60:0 Daenemark:13:68:0 Tunesien:8:58:0 " +
            "Spanien:3:74:47 Costa_Rica:7:58:0 Deutschland:0:74:34 Japan:9:64:0 Belgien:5:70:0 Kanada:4:60:0 Marokko:8:66:0 Kroatien:11:70:0 " +
            "Brasilien:6:77:25 Serbien:11:64:0 Schweiz:0:66:0 Kamerun:12:60:0 Portugal:6:73:137 Ghana:12:60:0 Uruguay:7:66:0 Suedkorea:10:62:0" },
        new[] { "WM1954", "Weltmeisterschaft 1954", "1954-06-07", "20", "4", "0",
            "Brasilien:6:70:25 Jugoslawien:11:64:0 Frankreich:1:62:69 Mexiko:7:52:0 Ungarn:14:76:0 Deutschland:0:66:34 Tuerkei:15:56:0 Suedkorea:10:46:0 " +
            "Uruguay:7:72:0 Oesterreich:0:68:0 Tschechoslowakei:11:58:0 Schottland:4:54:0 England:4:66:55 Schweiz:0:60:0 Italien:2:64:162 Belgien:5:56:0" },
    };

    /// <summary>
    /// Builds and writes both tournaments, each loaded back through Main.LadeTurnier's own
    /// coroutine (LoadClass.LoadGameTurnier); returns one line per tournament.
    /// </summary>
    public static string TurniereSchreiben()
    {
        string ergebnis = "";
        Directory.CreateDirectory(UnityEngine.Application.dataPath + "/../welt/Turniere");
        for (int t = 0; t < Turniere.Length; t++)
        {
            Welt welt = Main.instance.GetSpielewelt();
            TurnierFuellen(welt, Turniere[t]);
            LoadClass.savefileBytes = new byte[1 << 24];
            LoadClass.saveFileByteZeiger = 0;
            Main.instance.loadClass.ResetCounter();
            Ausfuehren(welt.Save(false, LoadClass.HBM2017));
            File.WriteAllBytes(UnityEngine.Application.dataPath + "/../welt/Turniere/" + Turniere[t][0] + ".hwl", LoadClass.savefileBytes.AsSpan(0, LoadClass.saveFileByteZeiger).ToArray());

            LoadClass.AusEditorUTF7 = true;
            Ausfuehren(Main.instance.loadClass.LoadGameTurnier(t));
            if (LoadClass.ByteZeiger != LoadClass.ByteLaenge || Turnier.m_Teams.Count != Turniere[t][6].Split(' ').Length)
            {
                throw new InvalidDataException(Turniere[t][0] + ": read " + LoadClass.ByteZeiger + " of " + LoadClass.ByteLaenge + " bytes, " + Turnier.m_Teams.Count + " teams");
            }
            ergebnis += Turnier.m_Datei + ": " + Turnier.m_Turniername + ", " + Turnier.m_Turnierstart.ToString("yyyy-MM-dd") + ", " + Turnier.m_Teams.Count + " teams\n";
        }
        return ergebnis;
    }

    private static void TurnierFuellen(Welt welt, string[] turnier)
    {
        Fuellen(welt);
        DateTime start = DateTime.Parse(turnier[2]);
        welt.m_Verbandkurz = turnier[0];
        welt.m_VerbandsPRName = turnier[1];
        welt.m_VerbandsPRGeb = Datum(start.Year, start.Month, start.Day);
        welt.m_Startjahr = ushort.Parse(turnier[3]);
        // One continent with one nation (the first of Fuellen's), whose league is the tournament.
        welt.m_Kontinente.RemoveRange(1, welt.m_Kontinente.Count - 1);
        Kontinent kontinent = welt.m_Kontinente[0];
        kontinent.m_Name = "Welt";
        kontinent.m_Nationen.RemoveRange(1, kontinent.m_Nationen.Count - 1);
        Nation nation = kontinent.m_Nationen[0];
        nation.m_Ligen.Clear();
        nation.m_natPokale[0].m_istInaktiv = 1;
        Liga liga = new Liga(nation);
        liga.m_Name = turnier[1];
        liga.m_Logo = "";
        liga.m_Rang = 1;
        liga.m_maxKadergroesse = 18;
        liga.m_AuswechselMoeglichkeiten = byte.Parse(turnier[5]);
        string[] teams = turnier[6].Split(' ');
        for (int v = 0; v < teams.Length; v++)
        {
            string[] team = teams[v].Split(':');
            int pool = int.Parse(team[1]);
            Verein verein = NeuerVerein(nation, pool, v, v % 4, 1, int.Parse(team[2]), team[0].Replace('_', ' '));
            // A tournament's club holds its flag, the nation's ID, as its founding year (Verein.GetFahneNr).
            verein.m_Gruendungsjahr = (ushort)(team[3] == "0" ? 169 + v : int.Parse(team[3]) - 1);
            foreach (Spieler spieler in verein.m_mannschaft.m_Kader)
            {
                spieler.m_NationID[0] = verein.m_Gruendungsjahr;
            }
            liga.m_Mannschaften.Add(verein);
        }
        TabelleAnlegen(liga);
        nation.m_Ligen.Add(liga);
        welt.m_laufendeMannschaftsID = naechsteID;

        Pokal wm = welt.m_Weltmeisterschaft;
        wm.m_istInaktiv = 0;
        wm.m_Pokaltyp = (byte)Pokal.Pokaltyp.Weltmeisterschaft;
        wm.m_Runden = byte.Parse(turnier[4]);
        wm.m_Spielegg = 1;
        wm.m_EinEndspiel = 1;
        wm.m_SpielPlatz3 = 1;
        wm.m_Gruppenphase = 1;
        wm.m_Gruppenanzahl = (byte)(teams.Length / 4);
        wm.m_Gruppenmannschaften = 4;
        wm.m_Gruppenspielegg = 1;
        wm.m_maxKadergroesse = 18;
        wm.m_AuswechselMoeglichkeiten = liga.m_AuswechselMoeglichkeiten;
        wm.m_Teilnehmerzahlen.Add((ushort)teams.Length);
        for (int v = 0; v < teams.Length; v++)
        {
            wm.m_Teilnehmerbeginn.Add(1);
        }
    }
}
