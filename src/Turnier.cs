/*
 * Keeps the tournament mode's settings in static fields shared across the game. Fuellen copies
 * them from the loaded Welt, derives the start date and season year, and adds the first league's
 * clubs to the world championship cup. Save and Load keep only the start term, m_Turnierdauer and
 * the name; m_Datei and m_Pokal are taken from the current world again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Turnier
{
    public static bool m_Aktiv;
    public static string m_Turniername;
    public static string m_Datei;
    public static uint m_Stattermin;
    public static ushort m_Turnierdauer;
    public static Pokal m_Pokal;
    public static bool TurnierBeendet = false;
    public static DateTime m_Turnierstart;
    public static List<Verein> m_Teams = new List<Verein>();
    /// <summary>
    /// m_Turnierdauer is read from m_Startjahr before that field is overwritten at the end. Unless
    /// Zeit.Jahr is 2022 after the first Saisonstart, the season starts again a year earlier; with
    /// a 1954 start the second call uses 1953.
    /// </summary>
    public static void Fuellen(Welt Spielewelt)
    {
        Turnier.m_Turnierdauer = Spielewelt.m_Startjahr;
        Turnier.m_Turniername = Spielewelt.m_VerbandsPRName;
        DBSprache.ReplaceTurnierSprache(ref Turnier.m_Turniername);
        Turnier.m_Stattermin = Spielewelt.m_VerbandsPRGeb;
        Turnier.m_Datei = Spielewelt.m_Verbandkurz;
        Turnier.m_Pokal = Spielewelt.m_Weltmeisterschaft;
        Turnier.m_Aktiv = true;
        Turnier.m_Turnierstart = Zeit.GetDatum(Turnier.m_Stattermin, null);
        Zeit.Jahr = Turnier.m_Turnierstart.Year;
        Zeit.Saisonstart();
        if (Zeit.Jahr != 2022)
        {
            Zeit.Jahr = Turnier.m_Turnierstart.Year - 1;
            Zeit.Saisonstart();
            Deb.Log(("Neues Jahre " + Zeit.Jahr.ToString()));
        }
        Spielewelt.m_Startjahr = (ushort)Zeit.Jahr;
        Turnier.TurnierBeendet = false;
        Turnier.MannschaftenEinlesen(Spielewelt);
    }
    /// <summary>
    /// m_Turnierstart keeps its value.
    /// </summary>
    public static void Nullstellen()
    {
        Turnier.m_Aktiv = false;
        Turnier.m_Turnierdauer = 0;
        Turnier.m_Turniername = "";
        Turnier.m_Stattermin = 0U;
        Turnier.m_Datei = "";
        Turnier.m_Pokal = null;
        Turnier.TurnierBeendet = false;
        Turnier.m_Teams.Clear();
    }
    public static void Spielbeginn(Welt Spielewelt)
    {
        Turnier.TurnierBeendet = false;
        Spielewelt.m_Kontinente[0].m_Nationen[0].m_Ligen[0].Turniermode();
    }
    public static void StarteTunier(Welt Spielewelt)
    {
        Spielewelt.StarteTurniermodus();
        Game.StarteTunierModus();
    }
    /// <summary>
    /// Sets the calendar day to the whole days from the current date to the start, truncated toward
    /// zero; ten days before the start, m_aktTag becomes 10.
    /// </summary>
    public static void SetTunierDatum(Welt Spielewelt)
    {
        DateTime dateTime = default(DateTime);
        Main.instance.GetSpielewelt().weltKalender.GetCurrentDate(ref dateTime);
        int daysInTunier = (int)(Turnier.m_Turnierstart - dateTime).TotalDays;
        Main.instance.GetSpielewelt().weltKalender.m_aktTag = daysInTunier;
        Main.instance.GetSpielewelt().weltKalender.aktWoche = Main.instance.GetSpielewelt().weltKalender.GetAktWochevonTag(daysInTunier);
    }
    /// <summary>
    /// m_TabellenplatzAlt holds 1-based positions into m_Mannschaften and fixes the team order. The
    /// cup lists are appended to, so m_Teilnehmer[j] is the team just added only if the list was
    /// empty. The byte cast of the founding year keeps the low eight bits: 1900 becomes 108.
    /// </summary>
    public static void MannschaftenEinlesen(Welt Spielewelt)
    {
        Liga l_Liga = Spielewelt.m_Kontinente[0].m_Nationen[0].m_Ligen[0];
        Turnier.m_Teams.Clear();
        for (int i = 0; i < l_Liga.m_TabellenplatzAlt.Count; i++)
        {
            Turnier.m_Teams.Add(l_Liga.m_Mannschaften[l_Liga.m_TabellenplatzAlt[i] - 1]);
        }
        for (int j = 0; j < Turnier.m_Teams.Count; j++)
        {
            Turnier.m_Pokal.m_Teilnehmer.Add(Turnier.m_Teams[j]);
            Deb.Log(Turnier.m_Pokal.m_Teilnehmer[j].m_Name);
            Turnier.m_Pokal.m_TeilnehmerID.Add(Turnier.m_Pokal.m_Teilnehmer[j].m_MannschaftsID);
            Turnier.m_Pokal.m_Herkunft.Add((byte)Turnier.m_Pokal.m_Teilnehmer[j].m_Gruendungsjahr);
        }
    }
    public static void DebugPrint()
    {
        Deb.Log(("m_Datei " + Turnier.m_Datei));
        Deb.Log(("m_Aktiv " + Turnier.m_Aktiv.ToString()));
        Deb.Log(("m_Turniername " + Turnier.m_Turniername));
        Deb.Log(("m_Stattermin " + Turnier.m_Stattermin.ToString()));
        Deb.Log(("m_Turnierdauer " + Turnier.m_Turnierdauer.ToString()));
        Turnier.m_Pokal.DebugPrintPokal();
    }
    /// <summary>
    /// Writes the three fields in the order Load reads them back.
    /// </summary>
    public static IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveUInt(Turnier.m_Stattermin);
        LoadClass.SaveUShort(Turnier.m_Turnierdauer);
        LoadClass.SaveString(Turnier.m_Turniername);
        yield return true;
        yield break;
    }
    /// <summary>
    /// True only in tournament mode with a start year of 1953 or 1954.
    /// </summary>
    public static bool Wunder1954()
    {
        if (Game.IstTurnier() && Turnier.m_Turnierstart.Year == 1953)
        {
            return true;
        }
        if (Game.IstTurnier() && Turnier.m_Turnierstart.Year == 1954)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Must run after the world is loaded, since m_Datei and m_Pokal come from it. Unlike Fuellen,
    /// Zeit.Jahr is set to the start year itself and no Saisonstart call follows.
    /// </summary>
    public static IEnumerator Load(int vers = 0)
    {
        Turnier.m_Stattermin = LoadClass.LadeUInt("m_Starttermin");
        Turnier.m_Turnierdauer = LoadClass.LadeUShort("m_Turniedauer", true);
        Turnier.m_Turniername = LoadClass.LadeString("m_Turniername");
        Turnier.m_Datei = Main.instance.GetSpielewelt().m_Verbandkurz;
        Turnier.m_Pokal = Main.instance.GetSpielewelt().m_Weltmeisterschaft;
        if (Game.IstTurnier())
        {
            Turnier.m_Turnierstart = Zeit.GetDatum(Turnier.m_Stattermin, null);
            Turnier.m_Aktiv = true;
            Zeit.Jahr = Turnier.m_Turnierstart.Year;
            Main.instance.GetSpielewelt().m_Startjahr = (ushort)Zeit.Jahr;
            Turnier.TurnierBeendet = false;
            Game.StarteTunierModus();
        }
        yield return true;
        yield break;
    }
}
