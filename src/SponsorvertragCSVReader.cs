/*
 * Loads sponsor negotiation data into public static fields from two kinds of semicolon-separated
 * file. One is a shared settings file of per-aspect effect and Sturheit values; the other is one
 * of ten sponsor-size files, picked by number or at random. Both read methods go through the
 * inherited readCSV, parse column 1 of fixed rows and overwrite whatever the fields held. Until
 * the settings file is read, the effect fields keep initial values such as 8 and 20, while the
 * size-dependent fields stay 0 until readSponsorCSV runs.
 */
using static Helpers;
using UnityEngine;

public class SponsorvertragCSVReader : CSVReader
{
    public static int sponsorFinanzstatus = 0;
    public static int sponsorMinLaufzeit = 0;
    public static int sponsorMaxLaufzeit = 0;
    public static int sponsorMinZeitFuerTermine = 0;
    public static int sponsorMaxZeitFuerTermine = 0;
    /// <summary>
    /// These defaults hold until readSponsorVertragsCSV runs; the settings file then overwrites all
    /// eighteen effect and Sturheit fields, while the five fields above come from readSponsorCSV
    /// instead.
    /// </summary>
    public static int sponsorgarantieAuswirkungPositiv = 8;
    public static int sponsorgarantieAuswirkungNegativ = 20;
    public static int sponsorgarantieSturheit = 0;
    public static int sponsorhandgeldAuswirkungPositiv = 10;
    public static int sponsorhandgeldAuswirkungNegativ = 20;
    public static int sponsorhandgeldSturheit = 0;
    public static int sponsorlaufzeitAuswirkungPositiv = 100;
    public static int sponsorlaufzeitAuswirkungNegativ = 200;
    public static int sponsorlaufzeitSturheit = 0;
    public static int sponsorligaAuswirkungPositiv = 100;
    public static int sponsorligaAuswirkungNegativ = 200;
    public static int sponsorligaSturheit = 0;
    public static int sponsorterminzeitAuswirkungPositiv = 50;
    public static int sponsorterminzeitAuswirkungNegativ = 100;
    public static int sponsorterminzeitSturheit = 0;
    public static int sponsorreichweiteAuswirkungPositiv = 20;
    public static int sponsorreichweiteAuswirkungNegativ = 60;
    public static int sponsorreichweiteSturheit = 0;
    
    /// <summary>
    /// Public entry for the shared settings file; it only forwards to the private reader.
    /// </summary>
    public static void readSponsorVertragsCSV()
    {
        readSponsorAuswirkungCSV();
    }

    private static void readSponsorAuswirkungCSV()
    {
        // The file needs at least 18 rows in groups of three per aspect: row 3k is Positiv, 3k+1
        // is Negativ and 3k+2 is Sturheit, e.g. rows 6 to 8 fill the laufzeit values.
        string[][] sezugsdaten = readCSV(Application.dataPath + "/../welt/Config/Verhandlungen/Sponsor/sponsorVerhandlungSettings.csv");

        sponsorgarantieAuswirkungPositiv = int.Parse(sezugsdaten[0][1]);
        sponsorgarantieAuswirkungNegativ = int.Parse(sezugsdaten[1][1]);
        sponsorgarantieSturheit = int.Parse(sezugsdaten[2][1]);

        sponsorhandgeldAuswirkungPositiv = int.Parse(sezugsdaten[3][1]);
        sponsorhandgeldAuswirkungNegativ = int.Parse(sezugsdaten[4][1]);
        sponsorhandgeldSturheit = int.Parse(sezugsdaten[5][1]);

        sponsorlaufzeitAuswirkungPositiv = int.Parse(sezugsdaten[6][1]);
        sponsorlaufzeitAuswirkungNegativ = int.Parse(sezugsdaten[7][1]);
        sponsorlaufzeitSturheit = int.Parse(sezugsdaten[8][1]);

        sponsorligaAuswirkungPositiv = int.Parse(sezugsdaten[9][1]);
        sponsorligaAuswirkungNegativ = int.Parse(sezugsdaten[10][1]);
        sponsorligaSturheit = int.Parse(sezugsdaten[11][1]);

        sponsorterminzeitAuswirkungPositiv = int.Parse(sezugsdaten[12][1]);
        sponsorterminzeitAuswirkungNegativ = int.Parse(sezugsdaten[13][1]);
        sponsorterminzeitSturheit = int.Parse(sezugsdaten[14][1]);

        sponsorreichweiteAuswirkungPositiv = int.Parse(sezugsdaten[15][1]);
        sponsorreichweiteAuswirkungNegativ = int.Parse(sezugsdaten[16][1]);
        sponsorreichweiteSturheit = int.Parse(sezugsdaten[17][1]);
    }

    /// <summary>
    /// Liest die Sponsorsettings ein
    /// </summary>
    public static void readSponsorCSV(int welcher = -1)
    {
        if (welcher == -1)
        {
            // -1 draws a random sponsor size; 0 to 9 select the ten files in the switch, from
            // einzelhaendler up to globalPlayer.
            welcher = Randomizer.Next(0, 10);
        }

        string pfad = Application.dataPath + "/../welt/Config/Verhandlungen/Sponsor/";

        // This file is read before the switch and kept for any welcher that no case lists, so
        // einzelhaendler.csv must exist even when another size is chosen.
        string[][] sezugsdaten = readCSV(pfad + "einzelhaendler.csv");
        switch (welcher)
        {
            case 0: sezugsdaten = readCSV(pfad + "einzelhaendler.csv"); break;
            case 1: sezugsdaten = readCSV(pfad + "lokalesUnternehmen.csv"); break;
            case 2: sezugsdaten = readCSV(pfad + "regionalesUnternehmen.csv"); break;
            case 3: sezugsdaten = readCSV(pfad + "mittelstaendler.csv"); break;
            case 4: sezugsdaten = readCSV(pfad + "grosserMittelstaendler.csv"); break;
            case 5: sezugsdaten = readCSV(pfad + "grossesUnternehmen.csv"); break;
            case 6: sezugsdaten = readCSV(pfad + "Konzern.csv"); break;
            case 7: sezugsdaten = readCSV(pfad + "grosserKonzern.csv"); break;
            case 8: sezugsdaten = readCSV(pfad + "weltweiterKonzern.csv"); break;
            case 9: sezugsdaten = readCSV(pfad + "globalPlayer.csv"); break;
        }

        // Only rows 0 to 4 are parsed; a missing row or non-integer cell throws and leaves the
        // fields after it with their previous values.
        sponsorFinanzstatus = int.Parse(sezugsdaten[0][1]);
        sponsorMinLaufzeit = int.Parse(sezugsdaten[1][1]);
        sponsorMaxLaufzeit = int.Parse(sezugsdaten[2][1]);
        sponsorMinZeitFuerTermine = int.Parse(sezugsdaten[3][1]);
        sponsorMaxZeitFuerTermine = int.Parse(sezugsdaten[4][1]);
    }
}
