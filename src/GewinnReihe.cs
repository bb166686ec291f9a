/*
 * Evaluates one win line of three reel symbols and, on three equal symbols, stores a payout as a
 * multiple of the static stake slotMachine.Einsatz.
 */
using UnityEngine;

public class GewinnReihe
{
    /// <summary>
    /// Only meaningful after auswertungGewinn returned true; otherwise it keeps its last value.
    /// </summary>
    public int gewinnAusschuettung;
    public Feld[] m_Feld = new Feld[3];
    public bool auswertungGewinn() {
        if (m_Feld[0].getStellung() == m_Feld[1].getStellung() && m_Feld[2].getStellung() == m_Feld[1].getStellung()) {
            gewinnAusschuettung = 0;

            // Example: stake 10 and three traube give 50. zitrone has no case, so three of them
            // return true with a payout of 0.
            switch (m_Feld[0].getStellung()) {
                case Feld.rollenStellung.kirsche:
                    gewinnAusschuettung = slotMachine.Einsatz * 2;
                    break;
                case Feld.rollenStellung.banane:
                    gewinnAusschuettung = slotMachine.Einsatz * 3;
                    break;
                case Feld.rollenStellung.apfel:
                    gewinnAusschuettung = slotMachine.Einsatz * 4;
                    break;
                case Feld.rollenStellung.traube:
                    gewinnAusschuettung = slotMachine.Einsatz * 5;
                    break;
                case Feld.rollenStellung.hauptgewinn:
                    gewinnAusschuettung = slotMachine.Einsatz * 6;
                    break;
            }
            return true;
        }

            return false;
    }

    public void StellungDebug() {
        Debug.Log(m_Feld[0].getStellung().ToString() + " " + m_Feld[1].getStellung().ToString() + " " + m_Feld[2].getStellung().ToString());
    }
}
