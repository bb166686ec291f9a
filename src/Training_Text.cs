/*
 * Turns training enum values and small integer codes into display text by looking up fixed indices
 * in Sprache.Text; the class keeps no state, so its methods can be called in any order. Each
 * method is a switch that starts from an empty string and overwrites it only for the members it
 * lists, so any unlisted value gives "". Three methods cover the same TrainingsWertTyp enum (the
 * plain one, the Abwehr one and the TW one) and differ only in which indices some members use. A
 * byte overload handles the code 99 itself and hands every other code to the enum version.
 */
using UnityEngine;

/// <summary>
/// Holds only static methods and no fields, so nothing is shared between calls apart from whatever
/// Sprache.Text itself keeps.
/// </summary>
public class Training_Text
{


    /// <summary>
    /// Entry point for a raw byte code. The value 99 is handled here and never reaches the enum
    /// switch; for example, checkTyp 99 returns Sprache.Text(61). Any other byte is cast to the
    /// enum, and a byte that matches no listed member ends as "".
    /// </summary>
    public static string getTrainingswertTypAsString(byte checkTyp)
    {
        // Both branches below assign this, so the empty start value is never what is returned.
        string typAsString = "";
        
            // Tested before the cast so that 99 gets its own text and not the result of the enum
            // switch.
            if (checkTyp == 99)
            {
                typAsString = Sprache.Text(61);
            }
            else
            {
                // The cast makes overload resolution pick the TrainingsWertTyp overload, so this
                // is a call to the other method and not recursion on the byte version.
                typAsString = getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)checkTyp);
            }
        


        return typAsString;
    }

    /// <summary>
    /// Plain label for each training value: one fixed text index per member. An enum value made by
    /// casting a number with no matching case leaves the empty string.
    /// </summary>
    public static string getTrainingswertTypAsString(TrainingsWert.TrainingsWertTyp checkTyp)
    {
        // Stays "" for any value without a case, so callers get an empty label and no exception.
        string typAsString = "";
        switch (checkTyp)
        {
            case TrainingsWert.TrainingsWertTyp.Torinstinkt:
                typAsString = Sprache.Text(72);
                break;
            case TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung:
                typAsString = Sprache.Text(73);
                break;
            case TrainingsWert.TrainingsWertTyp.Passspiel:
                typAsString = Sprache.Text(74);
                break;
            case TrainingsWert.TrainingsWertTyp.ErsterKontakt:
                typAsString = Sprache.Text(75);
                break;
            case TrainingsWert.TrainingsWertTyp.Freistoesse:
                typAsString = Sprache.Text(76);
                break;
            case TrainingsWert.TrainingsWertTyp.Elfmeter:
                typAsString = Sprache.Text(77);
                break;
            case TrainingsWert.TrainingsWertTyp.Schusstaerke:
                typAsString = Sprache.Text(78);
                break;
            case TrainingsWert.TrainingsWertTyp.Schusstechnik:
                typAsString = Sprache.Text(79);
                break;
            case TrainingsWert.TrainingsWertTyp.Kopfball:
                typAsString = Sprache.Text(80);
                break;
            // The only case in this method that joins two texts, separated by a slash: the result
            // is Text(81) + "/" + Text(437).
            case TrainingsWert.TrainingsWertTyp.ZweikampfDribbling:
                typAsString = Sprache.Text(81) + "/" + Sprache.Text(437);
                break;
            case TrainingsWert.TrainingsWertTyp.Schnelligkeit:
                typAsString = Sprache.Text(82);
                break;
            case TrainingsWert.TrainingsWertTyp.PhysisKraft:
                typAsString = Sprache.Text(83);
                break;
            case TrainingsWert.TrainingsWertTyp.MentaleStaerke:
                typAsString = Sprache.Text(84);
                break;
            case TrainingsWert.TrainingsWertTyp.Cleverness:
                typAsString = Sprache.Text(85);
                break;
            case TrainingsWert.TrainingsWertTyp.Fitness:
                typAsString = Sprache.Text(86);
                break;
            // Zufaellig and Spezialfaehigkeit use 633 and 632 in all three TrainingsWertTyp
            // methods, so a change here should be made in the other two as well.
            case TrainingsWert.TrainingsWertTyp.Zufaellig:
                typAsString = Sprache.Text(633);
                break;
            case TrainingsWert.TrainingsWertTyp.Spezialfaehigkeit:
                typAsString = Sprache.Text(632);
                break;
        }
        return typAsString;
    }

    /// <summary>
    /// Abwehr version of the label. It matches the plain method except for Torinstinkt (436),
    /// Ballerwartungshaltung (433), ErsterKontakt (435) and ZweikampfDribbling, which here uses
    /// Text(81) alone. Every other member keeps the same index as in the plain method.
    /// </summary>
    public static string getTrainingswertTypAbwehrAsString(TrainingsWert.TrainingsWertTyp checkTyp)
    {
        string typAsString = "";
        switch (checkTyp)
        {
            case TrainingsWert.TrainingsWertTyp.Torinstinkt:
                typAsString = Sprache.Text(436);
                break;
            case TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung:
                // Index 433 is also used by the TW method for this member.
                typAsString = Sprache.Text(433);
                break;
            case TrainingsWert.TrainingsWertTyp.Passspiel:
                typAsString = Sprache.Text(74);
                break;
            case TrainingsWert.TrainingsWertTyp.ErsterKontakt:
                // 435 is shared with the TW method for ErsterKontakt.
                typAsString = Sprache.Text(435);
                break;
            case TrainingsWert.TrainingsWertTyp.Freistoesse:
                typAsString = Sprache.Text(76);
                break;
            case TrainingsWert.TrainingsWertTyp.Elfmeter:
                typAsString = Sprache.Text(77);
                break;
            case TrainingsWert.TrainingsWertTyp.Schusstaerke:
                typAsString = Sprache.Text(78);
                break;
            case TrainingsWert.TrainingsWertTyp.Schusstechnik:
                typAsString = Sprache.Text(79);
                break;
            case TrainingsWert.TrainingsWertTyp.Kopfball:
                typAsString = Sprache.Text(80);
                break;
            case TrainingsWert.TrainingsWertTyp.ZweikampfDribbling:
                // Unlike the plain method, this gives Text(81) without the slash and the second
                // text.
                typAsString = Sprache.Text(81);
                break;
            case TrainingsWert.TrainingsWertTyp.Schnelligkeit:
                typAsString = Sprache.Text(82);
                break;
            case TrainingsWert.TrainingsWertTyp.PhysisKraft:
                typAsString = Sprache.Text(83);
                break;
            case TrainingsWert.TrainingsWertTyp.MentaleStaerke:
                typAsString = Sprache.Text(84);
                break;
            case TrainingsWert.TrainingsWertTyp.Cleverness:
                typAsString = Sprache.Text(85);
                break;
            case TrainingsWert.TrainingsWertTyp.Fitness:
                typAsString = Sprache.Text(86);
                break;
            case TrainingsWert.TrainingsWertTyp.Zufaellig:
                typAsString = Sprache.Text(633);
                break;
            case TrainingsWert.TrainingsWertTyp.Spezialfaehigkeit:
                typAsString = Sprache.Text(632);
                break;
        }
        return typAsString;
    }

    /// <summary>
    /// TW version of the label. The first four members use the consecutive indices 432 to 435. The
    /// five members from Schusstaerke to Schnelligkeit give "", and the rest share the plain
    /// method's indices.
    /// </summary>
    public static string getTrainingswertTypTWAsString(TrainingsWert.TrainingsWertTyp checkTyp)
    {
        string typAsString = "";
        switch (checkTyp)
        {
            case TrainingsWert.TrainingsWertTyp.Torinstinkt:
                typAsString = Sprache.Text(432);
                break;
            case TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung:
                typAsString = Sprache.Text(433);
                break;
            case TrainingsWert.TrainingsWertTyp.Passspiel:
                typAsString = Sprache.Text(434);
                break;
            case TrainingsWert.TrainingsWertTyp.ErsterKontakt:
                typAsString = Sprache.Text(435);
                break;
            case TrainingsWert.TrainingsWertTyp.Freistoesse:
                typAsString = Sprache.Text(76);
                break;
            case TrainingsWert.TrainingsWertTyp.Elfmeter:
                typAsString = Sprache.Text(77);
                break;
            // These five cases assign "" explicitly. From the result alone, a caller cannot tell
            // them apart from an enum value that has no case at all.
            case TrainingsWert.TrainingsWertTyp.Schusstaerke:
                typAsString = "";
                break;
            case TrainingsWert.TrainingsWertTyp.Schusstechnik:
                typAsString = "";
                break;
            case TrainingsWert.TrainingsWertTyp.Kopfball:
                typAsString = "";
                break;
            case TrainingsWert.TrainingsWertTyp.ZweikampfDribbling:
                typAsString = "";
                break;
            case TrainingsWert.TrainingsWertTyp.Schnelligkeit:
                typAsString = "";
                break;
            case TrainingsWert.TrainingsWertTyp.PhysisKraft:
                // From PhysisKraft on, the indices 83 to 86 match the other two methods again.
                typAsString = Sprache.Text(83);
                break;
            case TrainingsWert.TrainingsWertTyp.MentaleStaerke:
                typAsString = Sprache.Text(84);
                break;
            case TrainingsWert.TrainingsWertTyp.Cleverness:
                typAsString = Sprache.Text(85);
                break;
            case TrainingsWert.TrainingsWertTyp.Fitness:
                typAsString = Sprache.Text(86);
                break;
            case TrainingsWert.TrainingsWertTyp.Zufaellig:
                typAsString = Sprache.Text(633);
                break;
            case TrainingsWert.TrainingsWertTyp.Spezialfaehigkeit:
                typAsString = Sprache.Text(632);
                break;
        }
        return typAsString;
    }

    /// <summary>
    /// Label for a training unit type. Most members map to one index between 292 and 315. The three
    /// Kondition members share base text 275 and add a qualifier in parentheses.
    /// </summary>
    public static string getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp checkTyp)
    {
        string typAsString = "";
        switch (checkTyp)
        {
            case Trainingseinheit.TrainingsEinheitTyp.frei:
                typAsString = Sprache.Text(292);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.KonditionLocker:
                // Builds base plus qualifier. For example, KonditionNormal gives Text(275) + " ("
                // + Text(260) + ")", and KonditionStark uses 294 in place of 260. Locker and Stark
                // use indices next to frei's 292, while Normal takes 260 from outside that run.
                typAsString = Sprache.Text(275) + " (" + Sprache.Text(293) + ")";
                break;
            case Trainingseinheit.TrainingsEinheitTyp.KonditionNormal:
                typAsString = Sprache.Text(275) + " (" + Sprache.Text(260) + ")";
                break;
            case Trainingseinheit.TrainingsEinheitTyp.KonditionStark:
                typAsString = Sprache.Text(275) + " (" + Sprache.Text(294) + ")";
                break;
            // After the Kondition cases, the indices continue from 295 up to 315 in the order the
            // cases are written.
            case Trainingseinheit.TrainingsEinheitTyp.Krafttraining:
                typAsString = Sprache.Text(295);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Jogging:
                typAsString = Sprache.Text(296);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Kopfballtraining:
                typAsString = Sprache.Text(297);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Fernschuesse:
                typAsString = Sprache.Text(298);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.StrafraumSituationen:
                typAsString = Sprache.Text(299);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Sprints:
                typAsString = Sprache.Text(300);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Spielsituationen:
                typAsString = Sprache.Text(301);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Zweikampf:
                typAsString = Sprache.Text(302);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Abwehrverhalten:
                typAsString = Sprache.Text(303);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Passspiel:
                typAsString = Sprache.Text(304);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Technik:
                typAsString = Sprache.Text(305);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Angriffsverhalten:
                typAsString = Sprache.Text(306);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Spielsysteme:
                typAsString = Sprache.Text(307);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Trainingsspiel:
                typAsString = Sprache.Text(308);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Spielspass:
                typAsString = Sprache.Text(309);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Spritzigkeit:
                typAsString = Sprache.Text(310);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Elfmeter:
                typAsString = Sprache.Text(311);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Freistoesse:
                typAsString = Sprache.Text(312);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Eckbaelle:
                typAsString = Sprache.Text(313);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.Koordination:
                typAsString = Sprache.Text(314);
                break;
            case Trainingseinheit.TrainingsEinheitTyp.schwerpunktTraining:
                typAsString = Sprache.Text(315);
                break;
        }
        return typAsString;
    }

    /// <summary>
    /// Label for a TrainingsQualitaet value. krank uses index 827, which lies outside the run. The
    /// other nine members map in the written order to 321 through 329, from weltklasse (321) down
    /// to miserabel (329).
    /// </summary>
    public static string getTrainerZufriedenheitString(TrainingsTag.TrainingsQualitaet trainerZufriedenheit)
    {
        string typAsString = "";
        switch (trainerZufriedenheit)
        {
            case TrainingsTag.TrainingsQualitaet.krank:
                // krank is the only member here whose index breaks the consecutive run.
                typAsString = Sprache.Text(827);
                break;
            case TrainingsTag.TrainingsQualitaet.weltklasse:
                typAsString = Sprache.Text(321);
                break;
            case TrainingsTag.TrainingsQualitaet.hervorragend:
                typAsString = Sprache.Text(322);
                break;
            case TrainingsTag.TrainingsQualitaet.super:
                typAsString = Sprache.Text(323);
                break;
            case TrainingsTag.TrainingsQualitaet.gut:
                typAsString = Sprache.Text(324);
                break;
            case TrainingsTag.TrainingsQualitaet.normal:
                typAsString = Sprache.Text(325);
                break;
            case TrainingsTag.TrainingsQualitaet.nichtDeinTag:
                typAsString = Sprache.Text(326);
                break;
            case TrainingsTag.TrainingsQualitaet.duerftig:
                typAsString = Sprache.Text(327);
                break;
            case TrainingsTag.TrainingsQualitaet.schlecht:
                typAsString = Sprache.Text(328);
                break;
            case TrainingsTag.TrainingsQualitaet.miserabel:
                typAsString = Sprache.Text(329);
                break;
        }
        return typAsString;
    }

    /// <summary>
    /// Label for how closely the plan is followed. The five members map in order to 316 through
    /// 320. A value with no case returns "".
    /// </summary>
    public static string getTreueText(Training_H.TrainingsplanTreue trainingsplanTreue)
    {
        string typAsString = "";
        switch (trainingsplanTreue)
        {
            case Training_H.TrainingsplanTreue.genauFolgen:
                typAsString = Sprache.Text(316);
                break;
            case Training_H.TrainingsplanTreue.weitgehendFolgen:
                typAsString = Sprache.Text(317);
                break;
            case Training_H.TrainingsplanTreue.ziemlichFolgen:
                typAsString = Sprache.Text(318);
                break;
            case Training_H.TrainingsplanTreue.kaumFolgen:
                typAsString = Sprache.Text(319);
                break;
            case Training_H.TrainingsplanTreue.nichtFolgen:
                typAsString = Sprache.Text(320);
                break;
        }
        return typAsString;
    }

    /// <summary>
    /// Label for a trait number. For welche 0 to 11, positiv true returns index 100 + 2*welche and
    /// false returns 101 + 2*welche. For example, welche 3 with positiv false gives 100 + 6 + 1 =
    /// 107. Since positiv defaults to false, a single-argument call always takes the odd index.
    /// </summary>
    public static string getEigenschaft(int welche, bool positiv = false)
    {
        // Each case returns directly, so there is no shared result variable and no fall-through
        // between cases.
        switch (welche)
        {
            case 0:
                if (positiv)
                {
                    return Sprache.Text(100);
                }
                else
                {
                    return Sprache.Text(101);
                }
            case 1:
                if (positiv)
                {
                    return Sprache.Text(102);
                }
                else
                {
                    return Sprache.Text(103);
                }
            case 2:
                if (positiv)
                {
                    return Sprache.Text(104);
                }
                else
                {
                    return Sprache.Text(105);
                }
            case 3:
                if (positiv)
                {
                    return Sprache.Text(106);
                }
                else
                {
                    return Sprache.Text(107);
                }
            case 4:
                if (positiv)
                {
                    return Sprache.Text(108);
                }
                else
                {
                    return Sprache.Text(109);
                }
            case 5:
                if (positiv)
                {
                    return Sprache.Text(110);
                }
                else
                {
                    return Sprache.Text(111);
                }
            case 6:
                if (positiv)
                {
                    return Sprache.Text(112);
                }
                else
                {
                    return Sprache.Text(113);
                }
            case 7:
                if (positiv)
                {
                    return Sprache.Text(114);
                }
                else
                {
                    return Sprache.Text(115);
                }
            case 8:
                if (positiv)
                {
                    return Sprache.Text(116);
                }
                else
                {
                    return Sprache.Text(117);
                }
            case 9:
                if (positiv)
                {
                    return Sprache.Text(118);
                }
                else
                {
                    return Sprache.Text(119);
                }
            case 10:
                if (positiv)
                {
                    return Sprache.Text(120);
                }
                else
                {
                    return Sprache.Text(121);
                }
            case 11:
                if (positiv)
                {
                    return Sprache.Text(122);
                }
                else
                {
                    return Sprache.Text(123);
                }
            case 12:
                // Case 12 leaves the 100 + 2*welche pattern, because 100 + 24 would collide with
                // nothing listed here yet is not used. It takes 438 for positiv and 439 otherwise.
                if (positiv)
                {
                    return Sprache.Text(438);
                }
                else
                {
                    return Sprache.Text(439);
                }
            // Code 99 returns a literal dash without calling Sprache.Text, so it does not change
            // with the language. This matches the 99 check in the byte overload, which also gives
            // 99 special handling.
            case 99:
                return "-";
            // Any other number, including negatives and 13 to 98, returns an empty string and not
            // an error.
            default:
                return "";
        }
    }

}
