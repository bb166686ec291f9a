/*
 * String utilities for reversing, shortening with a trailing period, club-name-aware shortening,
 * trailing separator removal and 150-character chunking. Both shortening methods return the
 * original when the result would not be shorter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

static class StringHelper
{
    public static string ReverseString(string s)
    {
        char[] zeichen = s.ToCharArray();
        Array.Reverse(zeichen);
        return new string(zeichen);
    }

    /// <summary>
    /// Null returns null. The cut appends a period, so "abcd" with 3 gives "abc." of length 4,
    /// which is not shorter, so "abcd" comes back unchanged.
    /// </summary>
    public static string Kuerzen(string s, int maxZeichen)
    {
        string sVorher = s;

        if (s == null)
            return s;

        if (s.Length > maxZeichen)
        {
            s = s.Substring(0, maxZeichen);
            s = s + ".";
        }

        if (s.Length >= sVorher.Length)
            s = sVorher;

        return s;
    }

    /// <summary>
    /// Expects non-null s. With Verein, drops leading words until the text fits, then applies the
    /// same cut-and-period rule as Kuerzen.
    /// </summary>
    public static string KuerzenmitLeer(string s, int maxZeichen, bool Verein = false)
    {
        string sVorher = s;
        string gekuerzt = s;

        if (s.EndsWith(" "))
        {
            s = s.Remove(s.Length - 1);
        }

        if (Verein && gekuerzt.Length > maxZeichen)
        {
            if (s.Contains(" "))
            {
                string[] parts = s.Split(' ');

                // Split yields at least two parts because s contains a space. With max 10,
                // "Manchester City" becomes "City Manchester", and dropping "City " leaves
                // "Manchester".
                if (parts[1] == "City" || parts[1] == "United")
                {
                    var a = parts[0];
                    var b = parts[1];

                    parts[0] = b;
                    parts[1] = a;

                    if (parts.Length == 2)
                        s = parts[0] + " " + parts[1];
                }
                gekuerzt = s;

                for (int i = 0; i < parts.Length; i++)
                {
                    // Each attempt removes only parts[i] from s, not cumulatively, and Replace
                    // removes every occurrence of that word.
                    gekuerzt = s.Replace(parts[i] + " ", "");

                    if (gekuerzt.Length <= maxZeichen)
                    {
                        // When at least two words follow, a following word of three letters or
                        // fewer is dropped too.
                        if (parts.Length > i + 2 && parts[i + 1].Length <= 3)
                        {
                            gekuerzt = gekuerzt.Replace(parts[i + 1] + " ", "");
                        }
                        i = parts.Length;
                        break;
                    }
                }

            }
        }

        if (gekuerzt.Length > maxZeichen)
        {
            gekuerzt = gekuerzt.Substring(0, maxZeichen);
            gekuerzt = gekuerzt + ".";
        }

        if (gekuerzt.Length >= sVorher.Length)
            gekuerzt = sVorher;

        return gekuerzt;
    }


    public static string SchlusskommaEntfernen(string ausgangsString)
    {
        // A trailing space removes the last two characters, so "A, B, " becomes "A, B".
        if (ausgangsString.EndsWith(" "))
        {
            ausgangsString = ausgangsString.Remove(ausgangsString.Length - 1);
            ausgangsString = ausgangsString.Remove(ausgangsString.Length - 1);
        }

        return ausgangsString;

    }

    public static List<string> zerlegeString(string ursprungsString)
    {
        List<string> abschnitte = new List<string>();

        abschnitte.Clear();

        string rest = ursprungsString;

        int laengeKlein = ursprungsString.Length;
        int zeichenMax = 150;
        // A 320-character string gives two 150-character chunks plus a 20-character remainder; an
        // empty string yields an empty list.
        int anzahlZyklen = laengeKlein / zeichenMax;

        for (int i = 0; i < anzahlZyklen; i++)
        {
            abschnitte.Add(rest.Substring(0, zeichenMax));
            rest = rest.Remove(0, zeichenMax);
        }

        if (rest.Length > 0)
            abschnitte.Add(rest);

        return abschnitte;
    }
}
