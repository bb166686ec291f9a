/*
 * Turns formation and field-position enum values into display text: formations map to fixed German
 * labels through a switch, and positions are handed on to Spieler_H.GettxtPosition.
 */
using UnityEngine;

public class AufstellungsText : MonoBehaviour
{
    public static string getAufstellungAsString(Enums.Aufstellung checkAufstellung)
    {
        // Stays empty for any formation value without a case below, so callers get an empty label
        // rather than an error.
        string gibStr = "";

        switch (checkAufstellung)
        {
            case Enums.Aufstellung.DreiVierDreiZentral: gibStr = "Drei-Vier-Drei (zentral)"; break;
            case Enums.Aufstellung.DreiVierDreiHaengend: gibStr = "Drei-Vier-Drei (hängend)"; break;
            case Enums.Aufstellung.VierDreiDreiZentral: gibStr = "Vier-Drei-Drei (zentral)"; break;
            case Enums.Aufstellung.VierDreiDreiHaengend: gibStr = "Vier-Drei-Drei (hängend)"; break;
            case Enums.Aufstellung.VierVierZweiZentral: gibStr = "Vier-Vier-Zwei (zentral)"; break;
            case Enums.Aufstellung.VierVierZweiHaengend: gibStr = "Vier-Vier-Zwei (hängend)"; break;
            case Enums.Aufstellung.VierVierZweiFluegel: gibStr = "Vier-Vier-Zwei (Flügel)"; break;
            case Enums.Aufstellung.DreiFuenfZweiZentral: gibStr = "Drei-Fünf-Zwei (zentral)"; break;
            case Enums.Aufstellung.DreiFuenfZweiHaengend: gibStr = "Drei-Fünf-Zwei (hängend)"; break;
            case Enums.Aufstellung.DreiFuenfZweiFluegel: gibStr = "Drei-Fünf-Zwei (Flügel)"; break;
            case Enums.Aufstellung.FuenfVierEinsZentral: gibStr = "Fünf-Vier-Eins (zentral)"; break;
            case Enums.Aufstellung.FuenfVierEinsHaengend: gibStr = "Fünf-Vier-Eins (hängend)"; break;
        }

        return gibStr;
    }

    public static string getFeldPositionAsString(Enums.Spielfeldposition checkPosition, bool kurz = false)
    {
        // Passes the position's underlying integer value, so the numbering of Spielfeldposition is
        // what GettxtPosition receives; kurz is forwarded unchanged to pick the short text.
        return Spieler_H.GettxtPosition((int)checkPosition,kurz);
    }
}
