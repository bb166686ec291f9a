/*
 * Static holder for training data. initTraining loads 24 training unit types into a private cache,
 * and getTrainingseinheit hands out copies from it, returning null for every type until
 * initTraining has run. The file also defines two enums and a shared week counter.
 */
using System.Collections.Generic;
using UnityEngine;

public class Training_H
{

    public static int s_aktTrainingswoche = 0;

    /// <summary>
    /// Liest alle Trainingseinheiten neu ein.
    /// </summary>
    public static void initTraining()
    {
        // Dictionary.Add throws on an existing key, so clearing first allows initTraining to be
        // called again.
        Training_H.trainingsEinheiten.Clear();

        for (int i = 0; i < 24; i++)
        {
            Training_H.trainingsEinheiten.Add((Trainingseinheit.TrainingsEinheitTyp)i, TrainingCSVReader.readTrainingsEinheit((Trainingseinheit.TrainingsEinheitTyp)i));

        }

    }

    /// <summary>
    /// Liefert eine Kopie der Trainingseinheit des angegebenen Typs.
    /// </summary>
    /// <returns>Kopie der Trainingseinheit oder null.</returns>
    public static Trainingseinheit getTrainingseinheit(Trainingseinheit.TrainingsEinheitTyp typ)
    {
        Trainingseinheit tr;
        Training_H.trainingsEinheiten.TryGetValue(typ, out tr);
        // Callers receive a new object filled through CopyTrainingseinheit, never the cached
        // instance.
        Trainingseinheit t = new Trainingseinheit(typ);
        if (tr != null)
        {
            t.CopyTrainingseinheit(tr);
        }
        else
        {
            return null;
        }

        if (tr != null)
        {
            return t;
        }
        else
        {
            return null;
        }

    }

    private static System.Collections.Generic.Dictionary<Trainingseinheit.TrainingsEinheitTyp, Trainingseinheit> trainingsEinheiten = new System.Collections.Generic.Dictionary<Trainingseinheit.TrainingsEinheitTyp, Trainingseinheit>();

    /// <summary>
    /// Explicit numbers fix each member's int value, so stored ints map back to the same members.
    /// </summary>
    public enum TrainingsplanTreue
    {
        genauFolgen = 0,
        weitgehendFolgen = 1,
        ziemlichFolgen = 2,
        kaumFolgen = 3,
        nichtFolgen = 4
    }

    public enum Einsatz
    {
        allesGeben = 0,
        hoch = 1,
        normal = 2,
        wenig = 3,
        sparflamme = 4,
        gemischt = 5,
        nichtEingestellt = 6
    }

}
