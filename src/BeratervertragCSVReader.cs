/*
 * Loads tiered negotiation settings for four kinds of staff contract from semicolon-separated
 * files into public static fields, which other code then reads. Each read method turns a tier
 * number into one of five files in its own folder. It reads that file through the inherited
 * readCSV and parses column 1 of fixed rows into its own group of fields. The fields start at 0,
 * and every call overwrites the previous tier's values, so whichever call ran last decides what
 * readers see.
 */
using static Helpers;
using UnityEngine;

public class BeratervertragCSVReader : CSVReader
{
    // BeraterSettings
    public static int anspruchBerater = 0;
    /// <summary>
    /// Rows 1 to 14 of the chosen Berater file fill these fields in declaration order, with each
    /// min row directly before its max row.
    /// </summary>
    public static int minKompetenzBerater = 0;
    public static int maxKompetenzBerater = 0;
    public static int minLaufzeitBerater = 0;
    public static int maxLaufzeitBerater = 0;
    public static int minAnteilHandBerater = 0;
    public static int maxAnteilHandBerater = 0;
    public static int minAnteilGarantBerater = 0;
    public static int maxAnteilGarantBerater = 0;
    public static int minAnteilTitelBerater = 0;
    public static int maxAnteilTitelBerater = 0;
    public static int minAnteilSpielBerater = 0;
    public static int maxAnteilSpielBerater = 0;
    public static int minKuendigungProzentBerater = 0;
    public static int maxKuendigungProzentBerater = 0;


    // PhysioSettings
    public static int anspruchPhysio = 0;
    /// <summary>
    /// The Physio, FitnessTrainer and PersonalCoach groups each take only rows 0 to 4 of their
    /// file, so any further rows in those files are ignored.
    /// </summary>
    public static int minKompetenzPhysio = 0;
    public static int maxKompetenzPhysio = 0;
    public static int minLaufzeitPhysio = 0;
    public static int maxLaufzeitPhysio = 0;

    public static int anspruchFitnessTrainer = 0;
    public static int minKompetenzFitnessTrainer = 0;
    public static int maxKompetenzFitnessTrainer = 0;
    public static int minLaufzeitFitnessTrainer = 0;
    public static int maxLaufzeitFitnessTrainer = 0;

    public static int anspruchPersonalCoach = 0;
    public static int minKompetenzPersonalCoach = 0;
    public static int maxKompetenzPersonalCoach = 0;
    public static int minLaufzeitPersonalCoach = 0;
    public static int maxLaufzeitPersonalCoach = 0;


    /// <summary>
    /// Picks a tier, loads its file and parses column 1 of rows 0 to 14 into the Berater fields;
    /// e.g. welcher 2 loads gut.csv, and the second cell of its row 3 becomes minLaufzeitBerater.
    /// </summary>
    public static void readBeraterCSV(int welcher = -1)
    {
        // -1 is the default and means no tier was asked for, so one is drawn from Randomizer; any
        // other value is used as given.
        if (welcher == -1)
        {
            welcher = Randomizer.Next(0, 4);
        }

        // The path is built on Application.dataPath, so the welt folder sits one level above the
        // game's data folder.
        string pfad = Application.dataPath + "/../welt/Config/Verhandlungen/Berater/";

        // schlecht.csv is read before the switch and kept for any welcher that no case matches,
        // e.g. 7. It must therefore exist on every call, because readCSV throws
        // FileNotFoundException for a missing file.
        string[][] sezugsdaten = readCSV(pfad + "schlecht.csv");
        switch (welcher)
        {
            case 0: sezugsdaten = readCSV(pfad + "schlecht.csv"); break;
            case 1: sezugsdaten = readCSV(pfad + "normal.csv"); break;
            case 2: sezugsdaten = readCSV(pfad + "gut.csv"); break;
            case 3: sezugsdaten = readCSV(pfad + "sehrgut.csv"); break;
            case 4: sezugsdaten = readCSV(pfad + "genial.csv"); break;
        }

        // Each line parses column 1 of a fixed row. Fewer than 15 rows, or a row without a
        // semicolon, throws IndexOutOfRangeException, and a non-integer cell throws
        // FormatException. In both cases the fields before the failing row already hold new values
        // while the rest keep their old ones.
        anspruchBerater = int.Parse(sezugsdaten[0][1]);
        minKompetenzBerater = int.Parse(sezugsdaten[1][1]);
        maxKompetenzBerater = int.Parse(sezugsdaten[2][1]);
        minLaufzeitBerater = int.Parse(sezugsdaten[3][1]);
        maxLaufzeitBerater = int.Parse(sezugsdaten[4][1]);
        minAnteilHandBerater = int.Parse(sezugsdaten[5][1]);
        maxAnteilHandBerater = int.Parse(sezugsdaten[6][1]);
        minAnteilGarantBerater = int.Parse(sezugsdaten[7][1]);
        maxAnteilGarantBerater = int.Parse(sezugsdaten[8][1]);
        minAnteilTitelBerater = int.Parse(sezugsdaten[9][1]);
        maxAnteilTitelBerater = int.Parse(sezugsdaten[10][1]);
        minAnteilSpielBerater = int.Parse(sezugsdaten[11][1]);
        maxAnteilSpielBerater = int.Parse(sezugsdaten[12][1]);
        minKuendigungProzentBerater = int.Parse(sezugsdaten[13][1]);
        maxKuendigungProzentBerater = int.Parse(sezugsdaten[14][1]);
    }

    /// <summary>
    /// Uses the same tier choice and fallback as readBeraterCSV, but reads from the Physio folder
    /// and parses only five rows.
    /// </summary>
    public static void readPhysioCSV(int welcher = -1)
    {
        if (welcher == -1)
        {
            welcher = Randomizer.Next(0, 4);
        }

        string pfad = Application.dataPath + "/../welt/Config/Verhandlungen/Physio/";

        string[][] sezugsdaten = readCSV(pfad + "schlecht.csv");
        switch (welcher)
        {
            case 0: sezugsdaten = readCSV(pfad + "schlecht.csv"); break;
            case 1: sezugsdaten = readCSV(pfad + "normal.csv"); break;
            case 2: sezugsdaten = readCSV(pfad + "gut.csv"); break;
            case 3: sezugsdaten = readCSV(pfad + "sehrgut.csv"); break;
            case 4: sezugsdaten = readCSV(pfad + "genial.csv"); break;
        }

        anspruchPhysio = int.Parse(sezugsdaten[0][1]);
        minKompetenzPhysio = int.Parse(sezugsdaten[1][1]);
        maxKompetenzPhysio = int.Parse(sezugsdaten[2][1]);
        minLaufzeitPhysio = int.Parse(sezugsdaten[3][1]);
        maxLaufzeitPhysio = int.Parse(sezugsdaten[4][1]);
    }

    /// <summary>
    /// Follows the same pattern for the FitnessTrainer folder; each of its five files needs at
    /// least five rows.
    /// </summary>
    public static void readFitnessTrainerCSV(int welcher = -1)
    {
        if (welcher == -1)
        {
            welcher = Randomizer.Next(0, 4);
        }

        string pfad = Application.dataPath + "/../welt/Config/Verhandlungen/FitnessTrainer/";

        string[][] sezugsdaten = readCSV(pfad + "schlecht.csv");
        switch (welcher)
        {
            case 0: sezugsdaten = readCSV(pfad + "schlecht.csv"); break;
            case 1: sezugsdaten = readCSV(pfad + "normal.csv"); break;
            case 2: sezugsdaten = readCSV(pfad + "gut.csv"); break;
            case 3: sezugsdaten = readCSV(pfad + "sehrgut.csv"); break;
            case 4: sezugsdaten = readCSV(pfad + "genial.csv"); break;
        }

        anspruchFitnessTrainer = int.Parse(sezugsdaten[0][1]);
        minKompetenzFitnessTrainer = int.Parse(sezugsdaten[1][1]);
        maxKompetenzFitnessTrainer = int.Parse(sezugsdaten[2][1]);
        minLaufzeitFitnessTrainer = int.Parse(sezugsdaten[3][1]);
        maxLaufzeitFitnessTrainer = int.Parse(sezugsdaten[4][1]);
    }

    /// <summary>
    /// Follows the same pattern for the PersonalCoach folder, filling the last group of fields.
    /// </summary>
    public static void readPersonalCoachCSV(int welcher = -1)
    {
        if (welcher == -1)
        {
            welcher = Randomizer.Next(0, 4);
        }

        string pfad = Application.dataPath + "/../welt/Config/Verhandlungen/PersonalCoach/";

        string[][] sezugsdaten = readCSV(pfad + "schlecht.csv");
        switch (welcher)
        {
            case 0: sezugsdaten = readCSV(pfad + "schlecht.csv"); break;
            case 1: sezugsdaten = readCSV(pfad + "normal.csv"); break;
            case 2: sezugsdaten = readCSV(pfad + "gut.csv"); break;
            case 3: sezugsdaten = readCSV(pfad + "sehrgut.csv"); break;
            case 4: sezugsdaten = readCSV(pfad + "genial.csv"); break;
        }

        anspruchPersonalCoach = int.Parse(sezugsdaten[0][1]);
        minKompetenzPersonalCoach = int.Parse(sezugsdaten[1][1]);
        maxKompetenzPersonalCoach = int.Parse(sezugsdaten[2][1]);
        minLaufzeitPersonalCoach = int.Parse(sezugsdaten[3][1]);
        maxLaufzeitPersonalCoach = int.Parse(sezugsdaten[4][1]);
    }
}
