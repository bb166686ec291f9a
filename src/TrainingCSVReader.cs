/*
 * Reads training configuration from semicolon-separated files. readTrainingConfig writes rows 2
 * and 3 of a global file into two probability limits on SettingSpielerTag, where later code picks
 * them up. readTrainingsEinheit builds a new Trainingseinheit on each call from the file for its
 * type and returns it, so it keeps no shared state here.
 */
using UnityEngine;
using static Helpers;

public class TrainingCSVReader : CSVReader
{
    public static void readTrainingConfig()
    {
        string pfad = Application.dataPath;

        // As in the other readers, the path is built on Application.dataPath and leads to a welt
        // folder one level above the data folder; a missing file throws FileNotFoundException from
        // readCSV.
        string[][] sezugsdaten = readCSV(Application.dataPath + "/../welt/Config/TrainingConfig.csv");

        int TageProWocheReadIn = int.Parse(sezugsdaten[0][1]);
        int TrainingseinheitenReadIn = int.Parse(sezugsdaten[1][1]);

        // Grenze des Wahrscheinlichkeitsbereiches
        SettingSpielerTag.wochenEreignisWahrscheinlichkeitsGrenze = int.Parse(sezugsdaten[2][1]);
        // Row 3 holds the limit for training events. As with row 2, the value goes straight into a
        // static field, so it applies to any code that reads it after this call.
        SettingSpielerTag.trainingsEreignisWahrscheinlichkeitsGrenze = int.Parse(sezugsdaten[3][1]);
    }

    /// <summary>
    /// Creates a unit of the given type, loads the file whose name starts with the number listed
    /// for that type, and copies 15 values into it.
    /// </summary>
    public static Trainingseinheit readTrainingsEinheit(Trainingseinheit.TrainingsEinheitTyp newType)
    {
        Trainingseinheit readInTraining = new Trainingseinheit(newType);

        string pfad = Application.dataPath;

        pfad = Application.dataPath + "/../welt/Config/Training";

        // frei.csv is read first and kept when newType matches no case, so it must exist for every
        // call.
        string[][] sezugsdaten = readCSV(pfad + "/frei.csv");

        switch (newType)
        {
            case Trainingseinheit.TrainingsEinheitTyp.frei: sezugsdaten = readCSV(pfad + "/frei.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.KonditionLocker: sezugsdaten = readCSV(pfad + "/0KonditionLocker.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.KonditionNormal: sezugsdaten = readCSV(pfad + "/1KonditionNormal.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.KonditionStark: sezugsdaten = readCSV(pfad + "/2KonditionStark.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Krafttraining: sezugsdaten = readCSV(pfad + "/3Krafttraining.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Jogging: sezugsdaten = readCSV(pfad + "/4Jogging.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Kopfballtraining: sezugsdaten = readCSV(pfad + "/5Kopfballtraining.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Fernschuesse: sezugsdaten = readCSV(pfad + "/6Fernschüsse.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.StrafraumSituationen: sezugsdaten = readCSV(pfad + "/7StrafraumSituationen.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Sprints: sezugsdaten = readCSV(pfad + "/8Sprints.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Spielsituationen: sezugsdaten = readCSV(pfad + "/9Spielsituationen.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Zweikampf: sezugsdaten = readCSV(pfad + "/10Zweikampf.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Abwehrverhalten: sezugsdaten = readCSV(pfad + "/11Abwehrverhalten.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Passspiel: sezugsdaten = readCSV(pfad + "/12Passspiel.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Technik: sezugsdaten = readCSV(pfad + "/13Technik.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Angriffsverhalten: sezugsdaten = readCSV(pfad + "/14Angriffsverhalten.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Spielsysteme: sezugsdaten = readCSV(pfad + "/15Spielsysteme.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Trainingsspiel: sezugsdaten = readCSV(pfad + "/16Trainingsspiel.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Spielspass: sezugsdaten = readCSV(pfad + "/17Spielspass.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Spritzigkeit: sezugsdaten = readCSV(pfad + "/18Spritzigkeit.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Elfmeter: sezugsdaten = readCSV(pfad + "/19Elfmeter.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Freistoesse: sezugsdaten = readCSV(pfad + "/20Freistoesse.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Eckbaelle: sezugsdaten = readCSV(pfad + "/21Eckbaelle.csv"); break;
            case Trainingseinheit.TrainingsEinheitTyp.Koordination: sezugsdaten = readCSV(pfad + "/22Koordination.csv"); break;
        }

        // Row i goes to the TrainingsWertTyp member with underlying value i, so rows 0 to 14 of
        // every file must follow that enum's order.
        for (int i = 0; i < 15; i++)
        {

            // The parsed int is cast to sbyte; in an unchecked context a cell outside -128 to 127
            // wraps around, e.g. 200 becomes -56.
            readInTraining.setTrainingsRunden((TrainingsWert.TrainingsWertTyp)(i),(sbyte)int.Parse(sezugsdaten[i][1]) );
        }
        return readInTraining;
    }
}
