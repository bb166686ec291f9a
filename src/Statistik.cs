/*
 * Holds statistics data in static fields, so every part of the program shares one copy, together
 * with the German menu texts for the statistics screens. Clear zeroes the four counters, calls
 * RemoveAll on the lists, calls SetSizeN with 260 on the two number lists and refills both strings
 * with spaces.
 */
using System;
using System.Collections.Generic;

public class WeltStatistik
{
    public static List<string> m_nJSpieler = new List<string>();
    public static List<string> m_kJSpieler = new List<string>();
    public static List<string> m_Daten = new List<string>();
    public static List<ushort> m_LigenNationen = new List<ushort>();
    public static List<ushort> m_TorKoenigTore = new List<ushort>();
    public static string[] m_StrDaten = new string[2];
    public static List<ushort> m_WordDaten = new List<ushort>();
    public static List<Int32> m_DWordDaten = new List<Int32>();
    public static List<ushort> m_Jahre = new List<ushort>();
    public static List<ushort> m_Nationen = new List<ushort>();
    public static List<string> m_Kontinente = new List<string>();
    public static List<string> m_Ligen = new List<string>();
    public static List<string> m_KPokale = new List<string>();
    public static int m_KPokalanzahl;
    public static int m_Ligenanzahl;
    public static int m_Nationenanzahl;
    public static int m_Kontinentanzahl;
    /// <summary>
    /// The values line up with where each group begins in s_stattxtMenuSub: entries 0 to 8 are the
    /// nine player entries, 9 to 12 team, 13 to 17 nation, 18 to 20 continent and 21 and 22 world,
    /// and the women's 23 entries repeat this layout from 23.
    /// </summary>
    public static int[] s_statAufteilung = { 0, 9, 13, 18, 21, 23 };
    /// <summary>
    /// The ten headings form two sets of five, one per group; as a static initializer, Sprache.Text
    /// runs when the class is first used.
    /// </summary>
    public static string[] s_stattxtMenu = { Sprache.Text(730), "Mannschaft", "Nation", "Kontinent", "Welt", "Spielerinnen", "Mannschaft", "Nation", "Kontinent", "Welt" };
    public static string[] s_stattxtMenuSub = { "erfolgreichste Spieler", "ewige Einsätze", "ewiger bester Spieler", "höchstdotierter Vertrag", "höchste Transferzahlung", "meiste Saisontore", "meiste Nationalspiele",
        "meisten Tore/Karriere", "meisten 7m-Tore/Karriere", "erfolgreichste Mannschaft", "erfolgreichstes Nationalteam", "höchster Etat", "stärkste Mannschaft", "Meister", "Pokalsieger", "Spieler des Jahres", "Supercupsieger", "Torschützenkönige", "Kontinentalmeisterschaft", "Sieger Kontinentalpokale", "Spieler des Jahres", "Olympiasieger", "Weltmeister",
        "erfolgreichste Spielerin", "ewige Einsätze", "ewige beste Spielerin", "höchstdotierter Vertrag", "höchste Transferzahlung", "meiste Saisontore", "meiste Nationalspiele","meisten Tore/Karriere",
        "meisten 7m-Tore/Karriere", "erfolgreichste Mannschaft", "erfolgreichstes Nationalteam", "höchster Etat", "stärkste Mannschaft", "Meister", "Pokalsieger", "Spielerin des Jahres", "Supercupsieger", "Torschützenköniginnen", "Kontinentalmeisterschaft", "Sieger Kontinentalpokale", "Spielerin des Jahres", "Olympiasieger", "Weltmeister" };

    public static void Clear()
    {
        // 260 here is the same length the loop below gives each string.
        m_DWordDaten.SetSizeN(260);
        m_WordDaten.SetSizeN(260);
        m_StrDaten[0] = "";
        m_StrDaten[1] = "";
        for (int i = 0; i < 260; i++)
        {
            // Entries start empty here, so every Clear
            // leaves each entry as 260 spaces.
            m_StrDaten[0] += " ";
            m_StrDaten[1] += " ";
        }
        m_Kontinentanzahl = 0;
        m_Nationenanzahl = 0;
        m_Ligenanzahl = 0;
        m_KPokalanzahl = 0;
        m_Jahre.RemoveAll();
        m_Nationen.RemoveAll();
        m_Kontinente.RemoveAll();
        m_Ligen.RemoveAll();
        m_KPokale.RemoveAll();
        m_Daten.RemoveAll();
        m_LigenNationen.RemoveAll();
        m_TorKoenigTore.RemoveAll();
        m_kJSpieler.RemoveAll();
        m_nJSpieler.RemoveAll();
    }

} // Ende
