/*
 * Loads player and club contract negotiation data into public static fields from two kinds of
 * semicolon-separated file. A shared settings file holds Positiv, Negativ and Sturheit values for
 * fifteen contract aspects. One of ten player-tier files, chosen by number or at random, sets
 * ranges for the player, the club contract and the sponsor sums. Both methods parse column 1 of
 * fixed rows from the inherited readCSV and overwrite the fields in place. Before any call the
 * fields keep their initializers, e.g. strength 30 to 45 and age 17 to 30; after calls they hold
 * whatever was loaded last.
 */
using UnityEngine;
using static Helpers;

public class VereinsvertragCSVReader : CSVReader
{
    /// <summary>
    /// Player ranges, set from rows 0 to 7 of the tier file; these initializers apply only until
    /// readSpielerCSV first runs.
    /// </summary>
    public static int spielerStaerkeMin = 30;
    public static int spielerStaerkeMax = 45;

    public static int spielerAlterMin = 17;
    public static int spielerAlterMax = 30;

    public static int spielerPrestigeMin = 0;
    public static int spielerPrestigeMax = 10;

    public static int spielerFollowerMin = 50;
    public static int spielerFollwerMax = 2000;

    /// <summary>
    /// Sponsor sums for the chosen player tier, taken from rows 29 to 32 of the tier file and kept
    /// apart from the fields in SponsorvertragCSVReader.
    /// </summary>
    public static int sponsorMinGSumme = 0;
    public static int sponsorMaxGSumme = 0;

    public static int sponsorMinHandgeld = 0;
    public static int sponsorMaxHandgeld = 0;
    public static int vereinMinFinanzstatus = 0;
    public static int vereinMaxFinanzstatus = 0;
    public static int vereinMinLaufzeit = 0;
    public static int vereinMaxLaufzeit = 0;
    public static int vereinsLiga = 0;
    public static int vereinMinGSumme = 0;
    public static int vereinMaxGSumme = 0;
    public static int vereinMinPlatz = 0;
    public static int vereinMaxPlatz = 0;
    public static int vereinMinSpielPrm = 0;
    public static int vereinMaxSpielPrm = 0;
    public static int vereinMinPunktPrm = 0;
    public static int vereinMaxPunktPrm = 0;
    public static int vereinMinTorPrm = 0;
    public static int vereinMaxTorPrm = 0;
    public static int vereinMinHandgeld = 0;
    public static int vereinMaxHandgeld = 0;
    public static int vereinHandgeldWahrscheinlichkeit = 0;
    public static int vereinMinKontPokalPrm = 0;
    public static int vereinMaxKontPokalPrm = 0;
    public static int vereinMinAufstiegPrm = 0;
    public static int vereinMaxAufstiegPrm = 0;
    public static int vereinMinPokalsiegPrm = 0;
    public static int vereinMaxPokalsiegPrm = 0;
    public static int vereinMinSonstPrm = 0;
    public static int vereinMaxSonstPrm = 0;

    /// <summary>
    /// Filled from rows 33 and 34, the last two rows that readSpielerCSV parses.
    /// </summary>
    public static int vereinMinFreigabeStufe = 0;
    public static int vereinMaxFreigabeStufe = 0;
    
    /// <summary>
    /// These defaults hold until readVereinsVertragsCSV runs. Their declaration order differs from
    /// the file's row order: the file puts laufzeit and liga before terminzeit, and verlaengerung
    /// before freigabe. Match fields to rows by the reader below, not by this list.
    /// </summary>
    public static int vereingarantieAuswirkungPositiv = 8;
    public static int vereingarantieAuswirkungNegativ = 20;
    public static int vereingarantieSturheit = 0;
    public static int vereinhandgeldAuswirkungPositiv = 80;
    public static int vereinhandgeldAuswirkungNegativ = 120;
    public static int vereinhandgeldSturheit = 0;
    public static int vereinterminzeitAuswirkungPositiv = 50;
    /// <summary>
    /// Some defaults are negative, e.g. -100 here, -1 for freigabe and -120 for verlaengerung, so a
    /// Negativ value is not always a positive number.
    /// </summary>
    public static int vereinterminzeitAuswirkungNegativ = -100;
    public static int vereinterminzeitSturheit = 0;
    public static int vereinlaufzeitAuswirkungPositiv = 100;
    public static int vereinlaufzeitAuswirkungNegativ = 200;
    public static int vereinlaufzeitSturheit = 0;
    public static int vereinligaAuswirkungPositiv = 100;
    public static int vereinligaAuswirkungNegativ = 200;
    public static int vereinligaSturheit = 0;
    public static int vereinSpielPAuswirkungPositiv = 4;
    public static int vereinspielPAuswirkungNegativ = 10;
    public static int vereinSpielPSturheit = 0;
    public static int vereinpunktPAuswirkungPositiv = 8;
    public static int vereinpunktPAuswirkungNegativ = 20;
    public static int vereinpunktPSturheit = 0;
    public static int vereintorPAuswirkungPositiv = 6;
    public static int vereintorPAuswirkungNegativ = 12;
    public static int vereintorPSturheit = 0;
    public static int vereinpokalSiegPAuswirkungPositiv = 6;
    public static int vereinpokalSiegPAuswirkungNegativ = 12;
    public static int vereinpokalSiegPSturheit = 0;
    public static int vereinpokalKontPAuswirkungPositiv = 6;
    public static int vereinpokalKontPAuswirkungNegativ = 12;
    public static int vereinpokalKontPSturheit = 0;
    public static int vereinmeisterPAuswirkungPositiv = 6;
    public static int vereinmeisterPAuswirkungNegativ = 12;
    public static int vereinmeisterPSturheit = 0;
    public static int vereinsonstTitelPAuswirkungPositiv = 3;
    public static int vereinsonstTitelPAuswirkungNegativ = 6;
    public static int vereinsonstTitelPSturheit = 0;
    public static int vereinautoVerlAuswirkungPositiv = 50;
    public static int vereinautoVerlAuswirkungNegativ = 100;
    public static int vereinautoVerlAuswirkungSturheit = 0;
    public static int vereinfreigabeAuswirkungPositiv = 1;
    public static int vereinfreigabeAuswirkungNegativ = -1;
    public static int vereinfreigabeSturheit = 0;
    public static int vereinverlaengerungSpielerAuswirkungPositiv = 50;
    public static int vereinverlaengerungSpielerAuswirkungNegativ = -120;
    public static int vereinverlaengerungSpielerAuswirkungPSturheit = 0;


    /// <summary>
    /// Public entry for the shared settings file; it only forwards to the private reader.
    /// </summary>
    public static void readVereinsVertragsCSV()
    {
        readVereinAuswirkungCSV();
    }

    private static void readVereinAuswirkungCSV()
    {
        // The file needs at least 45 rows in groups of three (Positiv, then Negativ, then
        // Sturheit), one group per aspect; e.g. rows 39 to 41 fill the verlaengerung values and
        // rows 42 to 44 the freigabe values.
        string[][] sezugsdaten = readCSV(Application.dataPath + "/../welt/Config/Verhandlungen/Spieler/vereinsVerhandlungSettings.csv");


        // A failing row throws after the groups above it were already overwritten, so a bad file
        // leaves a mix of new values and old ones or defaults.
        vereingarantieAuswirkungPositiv = int.Parse(sezugsdaten[0][1]);
        vereingarantieAuswirkungNegativ = int.Parse(sezugsdaten[1][1]);
        vereingarantieSturheit = int.Parse(sezugsdaten[2][1]);

        vereinhandgeldAuswirkungPositiv = int.Parse(sezugsdaten[3][1]);
        vereinhandgeldAuswirkungNegativ = int.Parse(sezugsdaten[4][1]);
        vereinhandgeldSturheit = int.Parse(sezugsdaten[5][1]);

        vereinlaufzeitAuswirkungPositiv = int.Parse(sezugsdaten[6][1]);
        vereinlaufzeitAuswirkungNegativ = int.Parse(sezugsdaten[7][1]);
        vereinlaufzeitSturheit = int.Parse(sezugsdaten[8][1]);

        vereinligaAuswirkungPositiv = int.Parse(sezugsdaten[9][1]);
        vereinligaAuswirkungNegativ = int.Parse(sezugsdaten[10][1]);
        vereinligaSturheit = int.Parse(sezugsdaten[11][1]);

        vereinterminzeitAuswirkungPositiv = int.Parse(sezugsdaten[12][1]);
        vereinterminzeitAuswirkungNegativ = int.Parse(sezugsdaten[13][1]);
        vereinterminzeitSturheit = int.Parse(sezugsdaten[14][1]);

        vereinSpielPAuswirkungPositiv = int.Parse(sezugsdaten[15][1]);
        vereinspielPAuswirkungNegativ = int.Parse(sezugsdaten[16][1]);
        vereinSpielPSturheit = int.Parse(sezugsdaten[17][1]);

        vereinpunktPAuswirkungPositiv = int.Parse(sezugsdaten[18][1]);
        vereinpunktPAuswirkungNegativ = int.Parse(sezugsdaten[19][1]);
        vereinpunktPSturheit = int.Parse(sezugsdaten[20][1]);

        vereintorPAuswirkungPositiv = int.Parse(sezugsdaten[21][1]);
        vereintorPAuswirkungNegativ = int.Parse(sezugsdaten[22][1]);
        vereintorPSturheit = int.Parse(sezugsdaten[23][1]);

        vereinpokalSiegPAuswirkungPositiv = int.Parse(sezugsdaten[24][1]);
        vereinpokalSiegPAuswirkungNegativ = int.Parse(sezugsdaten[25][1]);
        vereinpokalSiegPSturheit = int.Parse(sezugsdaten[26][1]);

        vereinpokalKontPAuswirkungPositiv = int.Parse(sezugsdaten[27][1]);
        vereinpokalKontPAuswirkungNegativ = int.Parse(sezugsdaten[28][1]);
        vereinpokalKontPSturheit = int.Parse(sezugsdaten[29][1]);

        vereinmeisterPAuswirkungPositiv = int.Parse(sezugsdaten[30][1]);
        vereinmeisterPAuswirkungNegativ = int.Parse(sezugsdaten[31][1]);
        vereinmeisterPSturheit = int.Parse(sezugsdaten[32][1]);

        vereinsonstTitelPAuswirkungPositiv = int.Parse(sezugsdaten[33][1]);
        vereinsonstTitelPAuswirkungNegativ = int.Parse(sezugsdaten[34][1]);
        vereinsonstTitelPSturheit = int.Parse(sezugsdaten[35][1]);

        vereinautoVerlAuswirkungPositiv = int.Parse(sezugsdaten[36][1]);
        vereinautoVerlAuswirkungNegativ = int.Parse(sezugsdaten[37][1]);
        vereinautoVerlAuswirkungSturheit = int.Parse(sezugsdaten[38][1]);

        vereinverlaengerungSpielerAuswirkungPositiv = int.Parse(sezugsdaten[39][1]);
        vereinverlaengerungSpielerAuswirkungNegativ = int.Parse(sezugsdaten[40][1]);
        vereinverlaengerungSpielerAuswirkungPSturheit = int.Parse(sezugsdaten[41][1]);

        vereinfreigabeAuswirkungPositiv = int.Parse(sezugsdaten[42][1]);
        vereinfreigabeAuswirkungNegativ = int.Parse(sezugsdaten[43][1]);
        vereinfreigabeSturheit = int.Parse(sezugsdaten[44][1]);
    }


    /// <summary>
    /// Loads one player tier: welche 0 to 9 picks the file whose name starts with that digit, from
    /// 0Miserabel to 9Unvergleichlich, and rows 0 to 34 set the player, club and sponsor ranges.
    /// </summary>
    public static void readSpielerCSV(int welche = -1)
    {
        if (welche == -1)
        {
            // -1 is the default and draws a random tier from Randomizer; any other value is used
            // as given.
            welche = Randomizer.Next(0, 10);
        }

        string pfad = Application.dataPath + "/../welt/Config/Verhandlungen";

        // 0Miserabel.csv is read before the switch and kept for any welche that no case matches,
        // e.g. 12, so it must exist on every call even when another tier is picked.
        string[][] sezugsdaten = readCSV(pfad + "/Spieler/0Miserabel.csv");
        switch (welche)
        {
            case 0: sezugsdaten = readCSV(pfad + "/Spieler/0Miserabel.csv"); break;
            case 1: sezugsdaten = readCSV(pfad + "/Spieler/1Schlecht.csv"); break;
            case 2: sezugsdaten = readCSV(pfad + "/Spieler/2Brauchbar.csv"); break;
            case 3: sezugsdaten = readCSV(pfad + "/Spieler/3Gut.csv"); break;
            case 4: sezugsdaten = readCSV(pfad + "/Spieler/4SehrGut.csv"); break;
            case 5: sezugsdaten = readCSV(pfad + "/Spieler/5Spitze.csv"); break;
            case 6: sezugsdaten = readCSV(pfad + "/Spieler/6Klasse.csv"); break;
            case 7: sezugsdaten = readCSV(pfad + "/Spieler/7Ueberragend.csv"); break;
            case 8: sezugsdaten = readCSV(pfad + "/Spieler/8Weltklasse.csv"); break;
            case 9: sezugsdaten = readCSV(pfad + "/Spieler/9Unvergleichlich.csv"); break;
        }


        //Spielerstaerke Einlesen:
        spielerStaerkeMin = int.Parse(sezugsdaten[0][1]);
        // Rows 0 and 1 bound player strength; each pair in this method is a min row directly
        // followed by its max row.
        spielerStaerkeMax = int.Parse(sezugsdaten[1][1]);

        //Alter Einlesen:
        spielerAlterMin = int.Parse(sezugsdaten[2][1]);
        spielerAlterMax = int.Parse(sezugsdaten[3][1]);

        //Prestige:
        spielerPrestigeMin = int.Parse(sezugsdaten[4][1]);
        spielerPrestigeMax = int.Parse(sezugsdaten[5][1]);

        //Follower:
        spielerFollowerMin = int.Parse(sezugsdaten[6][1]);
        spielerFollwerMax = int.Parse(sezugsdaten[7][1]);

        //Verein Einlesen:

        //Laufzeit:
        vereinMinLaufzeit = int.Parse(sezugsdaten[8][1]);
        // Club contract data start at row 8, right after the eight player rows.
        vereinMaxLaufzeit = int.Parse(sezugsdaten[9][1]);

        // Garantiesumme

        vereinMinGSumme = int.Parse(sezugsdaten[10][1]);
        vereinMaxGSumme = int.Parse(sezugsdaten[11][1]);

        // The Spiel, Punkt and Tor premiums take rows 12 to 17 as three min/max pairs.
        vereinMinSpielPrm = int.Parse(sezugsdaten[12][1]);
        vereinMaxSpielPrm = int.Parse(sezugsdaten[13][1]);

        vereinMinPunktPrm = int.Parse(sezugsdaten[14][1]);
        vereinMaxPunktPrm = int.Parse(sezugsdaten[15][1]);

        vereinMinTorPrm = int.Parse(sezugsdaten[16][1]);
        vereinMaxTorPrm = int.Parse(sezugsdaten[17][1]);

        vereinMinHandgeld = int.Parse(sezugsdaten[18][1]);
        vereinMaxHandgeld = int.Parse(sezugsdaten[19][1]);

        // Row 20 is a single value between the Handgeld pair and the KontPokal pair, so every pair
        // after it starts on an odd row, e.g. rows 21 and 22 for KontPokal.
        vereinHandgeldWahrscheinlichkeit = int.Parse(sezugsdaten[20][1]);

        vereinMinKontPokalPrm = int.Parse(sezugsdaten[21][1]);
        vereinMaxKontPokalPrm = int.Parse(sezugsdaten[22][1]);

        vereinMinAufstiegPrm = int.Parse(sezugsdaten[23][1]);
        vereinMaxAufstiegPrm = int.Parse(sezugsdaten[24][1]);

        vereinMinPokalsiegPrm = int.Parse(sezugsdaten[25][1]);
        vereinMaxPokalsiegPrm = int.Parse(sezugsdaten[26][1]);

        vereinMinSonstPrm = int.Parse(sezugsdaten[27][1]);
        vereinMaxSonstPrm = int.Parse(sezugsdaten[28][1]);

        //Sponsor:
        sponsorMinGSumme = int.Parse(sezugsdaten[29][1]);
        // Rows 29 to 32 hold the sponsor sums in the order min and max GSumme, then min and max
        // Handgeld.
        sponsorMaxGSumme = int.Parse(sezugsdaten[30][1]);
        sponsorMinHandgeld = int.Parse(sezugsdaten[31][1]);
        sponsorMaxHandgeld = int.Parse(sezugsdaten[32][1]);

        //Freigabe
        vereinMinFreigabeStufe = int.Parse(sezugsdaten[33][1]);
        // The tier file needs at least 35 rows; a shorter one throws here or earlier, after the
        // previous rows have already overwritten their fields.
        vereinMaxFreigabeStufe = int.Parse(sezugsdaten[34][1]);
    }
}
