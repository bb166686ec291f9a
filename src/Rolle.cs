/*
 * Drives one slot reel: it starts at a random 30° step, spins on its local z axis after
 * starteRolle, and after a random delay snaps to a 30° step and decodes which three symbols are
 * visible. auswertung turns the angle into one of twelve positions and writes the symbols into
 * m_Feld, which win lines read. sonderRolle picks a second symbol strip for the same twelve
 * positions. starteRolle only acts in stehend, so calling it again has no effect while the reel is
 * still turning.
 */
using System.Collections.Generic;
using UnityEngine;

public class Rolle : MonoBehaviour
{
    // Animator für Rollen start, stopp
    public enum rollenZustand { stehend, startend, drehend, stoppend }
    private rollenZustand m_Zustand;

    // Variablen für Gewinnauswertung
    public Feld[] m_Feld = new Feld[3];
    public List<Feld> rollenStellung = new List<Feld>();
    /// <summary>
    /// When true, auswertung uses the alternative symbol strip for every angle.
    /// </summary>
    public bool sonderRolle;

    // Methode zur Rückgabe des Zustandes der Rolle
    public rollenZustand getZustand() {
        return m_Zustand;
    }

    //Drehung nach animator in start und rotation in update
    private float rotationZ = 5;
    /// <summary>
    /// Absolute time in seconds at which the spin stops; starteRolle overwrites the starting value
    /// before drehend is ever entered.
    /// </summary>
    private float stoppZeit = 15;
    /// <summary>
    /// Minimum spin length in seconds; starteRolle adds 0 to 2 seconds of random time.
    /// </summary>
    private float verzoegerung = 5;
    /// <summary>
    /// Degrees per reel position; twelve positions make a full turn.
    /// </summary>
    private int winkelWeite = 30;

    // Setzt Objekt unbeweglich in Start-Position
    void Start()
    {
        m_Zustand = rollenZustand.stehend;

        // Positionierung zu Beginn des Spiels
        int winkel = Random.Range(0, 12) * winkelWeite;
        // Random.Range with ints excludes 12, so the start angle is one of 0, 30, ..., 330, always
        // a position auswertung can decode.
        Quaternion ausrichtung = Quaternion.Euler(0, 90, winkel);
        transform.rotation = ausrichtung;
        
        // The three fields start as kirsche and only change when auswertung runs.
        for (int i = 0; i < 3; i++) {
            m_Feld[i] = new Feld(Feld.rollenStellung.kirsche);
        }
    }

    public void starteRolle() {
        // Wenn vom aktuellen Sate aus geändert werden kann, da er Ruhend ist
        if (m_Zustand == rollenZustand.stehend) {
            float random = Random.Range(0.0f, 2.0f);

            // The reel goes straight to drehend, so Update starts rotating it on the next frame.
            m_Zustand = rollenZustand.drehend;
            // Example: called at Time.time 20 with random 1.3, the reel stops at 26.3 seconds.
            stoppZeit = Time.time + verzoegerung + random;
        }
    }

    void Update()
    {
        int z = 0;
        switch (m_Zustand) {

            case rollenZustand.drehend:
                // 5 × 150 makes 750° per second, independent of frame rate because of
                // Time.deltaTime.
                transform.Rotate(0, 0, rotationZ * Time.deltaTime * 150);

                // Read after this frame's rotation and cast down to whole degrees in 0..359.
                z = (int)transform.localEulerAngles.z;

                // Zielerfüllung von zuvor eingestellter Zeit
                if (Time.time > stoppZeit) {

                    Quaternion ausrichtung = Quaternion.Euler(0, 90, 0);

                    // preRound is the 30° step at or below z, postRound the step above it.
                    // Example: z 47 gives rem 17, preRound 30, postRound 60.
                    int rem = z % 30;
                    int preRound = z - rem;
                    int postRound = z + (30 - rem);

                    // A remainder of 15 or more snaps down and a smaller one snaps up, so z 47
                    // ends at 30 and z 40 at 60; an exact step such as z 60 has rem 0 and moves on
                    // to 90, and z 330 goes to 360.
                    if (rem >= 15) {
                        ausrichtung = Quaternion.Euler(0, 90, preRound);
                        } else {
                        ausrichtung = Quaternion.Euler(0, 90, postRound);
                    }

                    // The reel stops here without slowing down; auswertung then reads the snapped
                    // angle back from the transform.
                    transform.rotation = ausrichtung;
                    m_Zustand = rollenZustand.stehend;

                    // The return value is ignored here; the call only refreshes m_Feld.
                    auswertung();

                }

                break;
        }
    }

    /// <summary>
    /// Reads the reel's z angle, maps it to the three symbols for that position and returns the
    /// position index winkel / 30. Angles that are not a multiple of 30 match no case, so m_Feld
    /// keeps its previous symbols.
    /// </summary>
    public int auswertung() {

        // Rundung auf die Degrees pro Feld (30°)
        int winkel = (int)Mathf.Round(transform.localEulerAngles.z);
        // Together these checks bring the value into 0..360; 360 itself stays, since rounding an
        // angle just below a full turn gives 360.
        if (winkel < 0) {
            winkel += 360;
        }
        if (winkel > 360) {
            winkel -= 360;
        }

        // Zuordnung über Winkel
        switch (winkel) {
            // 0 and 360 are the same position, so both share one branch.
            case 0:
            case 360:
                // Each strip is one loop of twelve symbols: m_Feld[1] at an angle equals m_Feld[0]
                // at the next 30° step, e.g. on the plain strip 0 shows banane, kirsche, traube
                // and 30 shows kirsche, traube, hauptgewinn. The plain strip holds no zitrone.
                if (sonderRolle) {
                    //Gelb, Rot, Regenbogen
                    m_Feld[0].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.hauptgewinn);
                } else {
                    //Gruen, Rot, Violett
                    m_Feld[0].setStellung(Feld.rollenStellung.banane);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.traube);
                }
                break;
            case 30:
                if (sonderRolle) {
                    //Rot, Regenbogen, Hellblau
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.hauptgewinn);
                    m_Feld[2].setStellung(Feld.rollenStellung.zitrone);
                } else {
                    //Rot, Violett, Regenbogen
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.traube);
                    m_Feld[2].setStellung(Feld.rollenStellung.hauptgewinn);
                }
                break;
            case 60:
                if (sonderRolle) {
                    //Regenbogen, Hellblau, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.hauptgewinn);
                    m_Feld[1].setStellung(Feld.rollenStellung.zitrone);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                } else {
                    //Violett, Regenbogen, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.traube);
                    m_Feld[1].setStellung(Feld.rollenStellung.hauptgewinn);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                }
                break;
            case 90:
                if (sonderRolle) {
                    //Hellblau, Rot, Gruen
                    m_Feld[0].setStellung(Feld.rollenStellung.zitrone);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.banane);
                } else {
                    //Regenbogen, Rot, Gelb
                    m_Feld[0].setStellung(Feld.rollenStellung.hauptgewinn);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.apfel);
                }
                break;
            case 120:
                if (sonderRolle) {
                    //Rot, Gruen, Violett
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.banane);
                    m_Feld[2].setStellung(Feld.rollenStellung.traube);
                } else {
                    //Rot, Gelb, Gruen
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[2].setStellung(Feld.rollenStellung.banane);
                }
                break;
            case 150:
                if (sonderRolle) {
                    //Gruen, Violett, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.banane);
                    m_Feld[1].setStellung(Feld.rollenStellung.traube);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                } else {
                    //Gelb, Gruen, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[1].setStellung(Feld.rollenStellung.banane);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                }
                break;
            case 180:
                if (sonderRolle) {
                    //Violett, Rot, Gruen
                    m_Feld[0].setStellung(Feld.rollenStellung.traube);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.banane);
                } else {
                    //Gruen, Rot, Violett
                    m_Feld[0].setStellung(Feld.rollenStellung.banane);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.traube);
                }
                break;
            case 210:
                if (sonderRolle) {
                    //Rot, Gruen, Gelb
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.banane);
                    m_Feld[2].setStellung(Feld.rollenStellung.apfel);
                } else {
                    //Rot, Violett, Gruen
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.traube);
                    m_Feld[2].setStellung(Feld.rollenStellung.banane);
                }
                break;
            case 240:
                if (sonderRolle) {
                    //Gruen, Gelb, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.banane);
                    m_Feld[1].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                } else {
                    //Violett, Gruen, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.traube);
                    m_Feld[1].setStellung(Feld.rollenStellung.banane);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                }
                break;
            case 270:
                if (sonderRolle) {
                    //Gelb, Rot, Gruen
                    m_Feld[0].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.banane);
                } else {
                    //Gruen, Rot, Gelb
                    m_Feld[0].setStellung(Feld.rollenStellung.banane);
                    m_Feld[1].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[2].setStellung(Feld.rollenStellung.apfel);
                }
                break;
            case 300:
                if (sonderRolle) {
                    //Rot, Gruen, Gelb
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.banane);
                    m_Feld[2].setStellung(Feld.rollenStellung.apfel);
                } else {
                    //Rot, Gelb, Gruen
                    m_Feld[0].setStellung(Feld.rollenStellung.kirsche);
                    m_Feld[1].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[2].setStellung(Feld.rollenStellung.banane);
                }
                break;
            case 330:
                if (sonderRolle) {
                    //Gruen, Gelb, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.banane);
                    m_Feld[1].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                } else {
                    //Gelb, Gruen, Rot
                    m_Feld[0].setStellung(Feld.rollenStellung.apfel);
                    m_Feld[1].setStellung(Feld.rollenStellung.banane);
                    m_Feld[2].setStellung(Feld.rollenStellung.kirsche);
                }
                break;
        }

        // 0 gives 0 and 330 gives 11, while 360 gives 12; an undecoded angle such as 45 gives 1 by
        // integer division.
        return winkel / winkelWeite;
    }
}
