/*
 * Static search and selection helpers over the game world returned by
 * Main.instance.GetSpielewelt(). The lookups walk the nested Kontinent → Nation → Liga → Verein
 * lists, in some cases also Kader, m_RestMannschaften and m_RestSpieler, and return the first
 * match or null. The selection methods pick a Verein or Nation for a Nutzer.
 * UebernahmevereinFinden first draws random free Vereine from the nation's lowest Liga; if that
 * yields none, it calls getPassendenVerein with a strength corridor that widens round by round.
 * getPassendenVerein filters candidates by Game.CheckVergeben, average strength, existing offers
 * and Etat, gives a favourite Verein priority, then shuffles national candidates together with a
 * limited share of international ones. The class keeps no state of its own, but getRettungsVerein
 * depends on the static Liga_H.s_Rangfolge, which Liga_H.CalcRangfolge fills, so those two calls
 * must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using static UnityEngine.EventSystems.EventTrigger;
using UnityEngine.EventSystems;

/// <summary>
/// Holds only static methods and no fields, so every call reads the live world through
/// Main.instance rather than any cached copy.
/// </summary>
public class Welt_Search
{
    /// <summary>
    /// Finds the Liga that contains checkVerein by its m_MannschaftsID and ranks that Liga's
    /// Mannschaften. It keeps, in ranking order, each Verein that is not vergeben and whose average
    /// strength truncates to a nonzero int, then returns the last one kept. It returns null when
    /// the Verein is in no Liga, including when it sits only in a nation's m_RestMannschaften,
    /// because getLigaFuerVereinMitUID searches m_Ligen only.
    /// </summary>
    public static Verein getRettungsVerein(Verein checkVerein)
    {
        Liga l = getLigaFuerVereinMitUID(checkVerein.m_MannschaftsID);
        Verein tempVerein = null;
        if (l != null)
        {
            List<Verein> rangvereine = new List<Verein>();
            // The return value is ignored; the loop below reads the static Liga_H.s_Rangfolge, so
            // this call must come first or the loop iterates whatever ranking an earlier call left
            // behind.
            Liga_H.CalcRangfolge(l.m_Mannschaften, false, false, null);

            // Die niederklassigsten finden, da man hier am ehesten einen freie Verein finden kann, toppvereine sind unten an die Aufstiegsregelung angehaengt
            foreach (Verein tempVerein2 in Liga_H.s_Rangfolge)
            {
                // The cast truncates toward zero, so an average below 1.0 counts as 0 and that
                // Verein is excluded by the next check.
                int tempStaerke = (int)tempVerein2.m_mannschaft.GetStaerkeDurchschnitt();
                if (!Game.CheckVergeben(tempVerein2) && tempStaerke != 0)
                {
                    rangvereine.Add(tempVerein2);
                }
            }

            // Takes the final entry of the filtered list, which is the last qualifying Verein in
            // s_Rangfolge order.
            tempVerein = rangvereine.GetAt(rangvereine.Count - 1);

            if (tempVerein != null)
            {
                return tempVerein;
            }
        }
        return null;
    }

    /// <summary>
    /// Chooses a Verein for a Nutzer in two stages. The first stage uses the Liga from
    /// landesverband.getLowestLiga(4) and runs only when that Liga has at least 4 Mannschaften. The
    /// second stage runs when the first collected nothing: it searches worldwide with
    /// getPassendenVerein in a corridor around the Nutzer's strength, and widens the corridor up to
    /// eight times. The result can be null.
    /// </summary>
    public static Verein UebernahmevereinFinden(Nutzer checkSpieler)
    {
        List<Verein> allmoeglichenVereine = new List<Verein>();
        allmoeglichenVereine.Clear();
        Nation landesverband = checkSpieler.m_Spielnation;
        Verein tempVerein = null;

        List<Verein> vereine = new List<Verein>();
        Liga l = landesverband.getLowestLiga(4);
        int anzahl = 0;

        // When fewer than 4 Mannschaften exist, the draw loop is skipped, anzahl stays 0 and
        // control falls through to the fallback below.
        if (l.m_Mannschaften.Count < 4)
        {
            UnityEngine.Debug.Log("<color=red>Weniger als 4 Mannschaften in " + Welt_H.Nationalitaeten[landesverband.m_LandID].m_Name + "</color>");
        }
        else
        {
            // Nur wenn wir genug Mannschaften auf der untersten Liga haben bzw. nicht alle vergeben sind
            while (!(anzahl >= 3))
            {
                // Each random draw is kept only if it is new to the list and not vergeben; a
                // duplicate or a taken Verein is redrawn without counting, so the loop ends only
                // after three distinct free Vereine are found.
                tempVerein = l.GetRandomVerein();
                if (!vereine.Contains(tempVerein) && !Game.CheckVergeben(tempVerein))
                {
                    vereine.Add(tempVerein);
                    anzahl++;
                }
            }
        }

        // Once the draw loop has run, anzahl is exactly 3, and the first random pick is returned.
        if (anzahl > 0)
        {
            return vereine[0];
        }
        else
        {
            UnityEngine.Debug.Log("<color=red>Kein Verein in der niedrigsten Liga auffindbar, Rettungsversuch</color>");
            // Plansoll waere dass man in gleicher oder hoeherer Liga eine Mannschaft findet, beim Abstieg aber auch niedriegere Mannschaften moeglich
            byte vergleichsstaerke = checkSpieler.m_NutzerSpieler.getStaerke();
            // The first corridor is ±10% of the Nutzer's strength; a strength of 60 gives roughly
            // 54 to 66. The byte casts truncate, so a product just below a whole number drops to
            // the integer beneath it.
            byte minVereinsstaerke = (byte)(vergleichsstaerke * 0.9f);
            byte maxVereinsstaerke = (byte)(vergleichsstaerke * 1.10f);
            Verein tempVerein2 = getPassendenVerein(minVereinsstaerke, maxVereinsstaerke, checkSpieler, 0, Enums.MannschaftsSuchRadius.weltweit);
            if (tempVerein2 == null)
            {
                // attribut grows by 0.1 per round, so round n searches about (0.9 − 0.1n) to (1.1
                // + 0.1n) times the strength. For a strength of 60, round 1 covers about 48 to 78
                // and round 8 covers about 6 to 114. The loop stops at the first hit.
                float attribut = 0.0f;
                for (int i = 0; i < 8; i++)
                {
                    attribut += 0.1f;
                    // getPassendenVerein then clamps these bounds again, raising max to at least
                    // 25 and lowering min to at most 70.
                    minVereinsstaerke = (byte)(vergleichsstaerke * (0.9f - attribut));
                    maxVereinsstaerke = (byte)(vergleichsstaerke * (1.10f + attribut));
                    tempVerein2 = getPassendenVerein(minVereinsstaerke, maxVereinsstaerke, checkSpieler, 0, Enums.MannschaftsSuchRadius.weltweit);
                    if (tempVerein2 != null)
                    {
                        break;
                    }
                }
            }
            // After eight failed rounds tempVerein2 is still null; the null-conditional keeps this
            // log from throwing, and null is returned to the caller.
            UnityEngine.Debug.Log("Rettungsverein gefunden " + tempVerein2?.m_Name);
            return tempVerein2;


        }
    }

    /// <summary>
    /// Returns one random Verein fitting the filters, or null. Phase 1 scans every Liga of the
    /// selected nations. It keeps each non-null Verein that is not vergeben, whose truncated
    /// average strength is nonzero and lies in [min, max] inclusive, that has no existing offer
    /// under its m_Name in checkSpieler.m_Verhandlungen, and whose GetEtat() is at least minEtat.
    /// Phase 2 drops Hassvereine and returns the best-ranked Lieblingsverein outright. If there is
    /// none, it merges national candidates with a share of international ones and shuffles.
    /// m_RestMannschaften are never searched here.
    /// </summary>
    public static Verein getPassendenVerein(byte minVereinsstaerke, byte maxVereinsstaerke, Nutzer checkSpieler, int minEtat, Enums.MannschaftsSuchRadius suchRadius)
    {
        // 1) Alle Vereine die im Staerke Korridor liegen finden
        bool ausgabeDebug = false;
        List<Verein> vereineImKorridor = new List<Verein>();
        vereineImKorridor.Clear();

        // The clamps mean the corridor always reaches at least 25 at the top and at most 70 at the
        // bottom. For example, min 80 and max 95 becomes 70 to 95, and min 5 and max 12 becomes 5
        // to 25.
        if (maxVereinsstaerke < 25)
        {
            maxVereinsstaerke = 25;
        }
        if (minVereinsstaerke > 70)
        {
            minVereinsstaerke = 70;
        }

        if (ausgabeDebug)
        {
            Deb.Log("getPassendenVerein fuer " + checkSpieler.m_Name + ", Spielerstaerke: " + checkSpieler.getTransferStaerke()
                + " maxVereinsstaerke: " + maxVereinsstaerke + " minVereinsstaerke " + minVereinsstaerke + ", minEtat: " + minEtat + ", suchRadius: " + suchRadius);
        }

        // Keyed by m_LandID. The ContainsKey checks below stop Dictionary.Add from throwing on a
        // duplicate key when the Spielnation is also one of the idBigFive entries.
        Dictionary<int, Nation> aktiveNationen = new Dictionary<int, Nation>();
        aktiveNationen.Clear();
        uint[] idBigFive = { 33, 68, 161, 46, 54 }; // Deutschland, England, Spanien, Frankreich, Italien
        Nation tempNation = null;

        // A suchRadius value not handled here leaves aktiveNationen empty, so no candidates are
        // found and the method returns null.
        switch (suchRadius)
        {
            case Enums.MannschaftsSuchRadius.weltweit:
                // The dictionary returned by the world replaces the empty local one and is only
                // read from here on.
                aktiveNationen = Main.instance.GetSpielewelt().GetAlleAktivenNationenDictionary();
                break;
            case Enums.MannschaftsSuchRadius.spielernation:
                // An absent or inactive Spielnation leaves the set empty, and this radius then
                // yields null.
                if (checkSpieler.m_Spielnation != null && checkSpieler.m_Spielnation.istAktiveNation(true))
                {
                    aktiveNationen.Add(checkSpieler.m_Spielnation.m_LandID, checkSpieler.m_Spielnation);
                }
                break;
            case Enums.MannschaftsSuchRadius.bigFiveUndSpielernation:
                // The Spielnation is added first, so the big-five loop skips it by key instead of
                // adding it twice.
                if (checkSpieler.m_Spielnation != null && checkSpieler.m_Spielnation.istAktiveNation(true))
                {
                    aktiveNationen.Add(checkSpieler.m_Spielnation.m_LandID, checkSpieler.m_Spielnation);
                }
                tempNation = null;
                for (int i = 0; i < idBigFive.Length; i++)
                {
                    // Each ID is resolved by a linear scan in getNationMitUID; IDs that resolve to
                    // no Nation, or to an inactive one, are skipped.
                    tempNation = getNationMitUID(idBigFive[i]);
                    if (tempNation != null && !aktiveNationen.ContainsKey(tempNation.m_LandID) && tempNation.istAktiveNation(true))
                    {
                        aktiveNationen.Add(tempNation.m_LandID, tempNation);
                    }
                }
                break;
            case Enums.MannschaftsSuchRadius.bigFive:
                tempNation = null;
                for (int i = 0; i < idBigFive.Length; i++)
                {
                    tempNation = getNationMitUID(idBigFive[i]);
                    if (tempNation != null && !aktiveNationen.ContainsKey(tempNation.m_LandID) && tempNation.istAktiveNation(true))
                    {
                        aktiveNationen.Add(tempNation.m_LandID, tempNation);
                    }
                }
                break;
        }

        // Filter order matters only for cost: the cheap vergeben and strength checks run before
        // the offer lookup and GetEtat().
        foreach (Nation currentNation in aktiveNationen.Values)
        {
            if (currentNation != null)
            {
                if (ausgabeDebug)
                {
                    Deb.Log("Geht " + Welt_H.Nationalitaeten[currentNation.m_LandID].m_Name + " (" + currentNation.m_LandID + ") durch");
                }

                foreach (Liga l in currentNation.m_Ligen)
                {
                    if (l != null)
                    {
                        if (ausgabeDebug)
                        {
                            Deb.Log("Geht " + l.m_Name + " durch");
                        }
                        foreach (Verein tempVerein in l.m_Mannschaften)
                        {
                            if (tempVerein != null)
                            {
                                // Darf nicht vergeben sein
                                if (!Game.CheckVergeben(tempVerein))
                                {
                                    // Staerke bestimmen
                                    int tempStaerke = (int)tempVerein.m_mannschaft.GetStaerkeDurchschnitt();
                                    // Zero after truncation is treated as having no usable squad
                                    // and is never a candidate, even when minVereinsstaerke is 0.
                                    if (tempStaerke != 0)
                                    {
                                        // Staerke muss im Korridor sein
                                        if (tempStaerke <= maxVereinsstaerke && tempStaerke >= minVereinsstaerke)
                                        {
                                            // Kann noch kein Angebot vorhanden sein
                                            if (!checkSpieler.m_Verhandlungen.BereitsVereinsAngebotVorhanden(tempVerein.m_Name))
                                            {
                                                if (ausgabeDebug)
                                                {
                                                    Deb.Log(tempVerein.m_Name + " nicht vergeben, Staerke (" + tempStaerke + ") ist im Rahmen, ist <= max " + maxVereinsstaerke +
                                                        "  und >= min " + minVereinsstaerke + " Liste enthaelt: " + vereineImKorridor.Count + " Vereine");
                                                }
                                                // Genug Etat vorhanden
                                                if (tempVerein.GetEtat() >= minEtat)
                                                {
                                                    if (ausgabeDebug)
                                                    {
                                                        Deb.Log(tempVerein.m_Name + " hat genug Etat - " + tempVerein.GetEtat() + " min Etat waere " + minEtat);
                                                    }
                                                    // Only Vereine that pass every filter reach this
                                                    // list, and it is the sole input to phase 2.
                                                    vereineImKorridor.Add(tempVerein);
                                                }
                                                else if (ausgabeDebug)
                                                {
                                                    Deb.Log("Der Etat von " + tempVerein.m_Name + " (" + tempVerein.GetEtat() + ") reicht nicht aus - min Etat waere " + minEtat);
                                                }
                                            }
                                            else if (ausgabeDebug)
                                            {
                                                Deb.Log("Bereits Angebot durch " + tempVerein.m_Name + " vorhanden");
                                            }
                                        }
                                        else if (ausgabeDebug)
                                        {
                                            if (tempStaerke > maxVereinsstaerke)
                                            {
                                                Deb.Log("tempVerein " + tempVerein.m_Name + " zu stark, Staerke: " + tempStaerke + " maxVereinsstaerke: " + maxVereinsstaerke);
                                            }
                                            else if (tempStaerke < minVereinsstaerke)
                                            {
                                                Deb.Log("tempVerein " + tempVerein.m_Name + " zu schwach, Staerke: " + tempStaerke + " minVereinsstaerke: " + minVereinsstaerke);
                                            }
                                            else
                                            {
                                                Deb.Log("tempVerein " + tempVerein.m_Name + " zu schwach oder zu stark, Staerke (" + tempStaerke + ")");
                                            }
                                        }
                                    }
                                    else if (ausgabeDebug)
                                    {
                                        Deb.Log("tempVerein " + tempVerein.m_Name + " zu schwach, Staerke 0");
                                    }
                                }
                                else if (ausgabeDebug)
                                {
                                    Deb.Log("tempVerein " + tempVerein.m_Name + " vergeben");
                                }

                            } else if (ausgabeDebug)
                            {
                                Deb.Log("tempVerein Null");
                            }
                        }
                    }
                }
            }
        }

        int anzahlMoeglicheVereine = vereineImKorridor.Count;
        // Reads m_Spielnation directly for every suchRadius, so the Nutzer needs a Spielnation
        // even for a worldwide search; this ID is what splits candidates into national and
        // international.
        int checkNationID = checkSpieler.m_Spielnation.m_LandID;
        if (ausgabeDebug)
        {
            Deb.Log(anzahlMoeglicheVereine + " mögliche Vereine gefunden");
        }

        // 2) Nun schauen welche Vereine man in Frage nehmen kann, Lieblingsverein und Hassverein behandeln
        Verein lieblingsVerein = null;
        // 99 is a sentinel for no favourite found. A lower index in m_Lieblingsvereine wins: if
        // one candidate matches slot 2 and a later one matches slot 0, the slot-0 Verein is kept
        // regardless of scan order.
        int lieblingsNummer = 99;
        List<Verein> vereineNatNames = new List<Verein>();
        List<Verein> vereineInterNames = new List<Verein>();
        vereineNatNames.Clear();
        vereineInterNames.Clear();
        bool verwertbar = true;
        foreach (Verein tempVerein in vereineImKorridor)
        {
            verwertbar = true;
            // Reads slots 0 to 2 of both m_Hassvereine and m_Lieblingsvereine, so each array must
            // have at least three entries.
            for (int i = 0; i < 3; i++)
            {
                // Ist der Verein Hassverein?
                if (tempVerein.m_MannschaftsID == checkSpieler.m_Sympathie.m_Hassvereine[i])
                {
                    if (ausgabeDebug)
                    {
                        Deb.Log(tempVerein.m_Name + " ist Hassverein, nicht beruecksichtigen");
                    }
                    verwertbar = false;
                }
                else if (tempVerein.m_MannschaftsID == checkSpieler.m_Sympathie.m_Lieblingsvereine[i])
                {
                    // A favourite is excluded from both lists because it is returned directly
                    // below rather than being entered in the random draw.
                    verwertbar = false;
                    if (i < lieblingsNummer)
                    {
                        lieblingsNummer = i;
                        lieblingsVerein = tempVerein;
                        if (ausgabeDebug)
                        {
                            Deb.Log("LieblingsVerein " + tempVerein.m_Name + " gefunden, lieblingsNummer: " + lieblingsNummer);
                        }
                    }

                }
            }

            // Checken ob der Verein national oder international ist
            if (tempVerein.GetNation().m_LandID == checkNationID)
            {
                if (verwertbar)
                {
                    if (ausgabeDebug)
                    {
                        Deb.Log(tempVerein.m_Name + " aus aktueller Spielnation, national hinzufuegen");
                    }
                    vereineNatNames.Add(tempVerein);
                }
                else
                {
                    if (ausgabeDebug)
                    {
                        Deb.Log(tempVerein.m_Name + " nicht hinzufuegen");
                    }
                }
            }
            else
            {
                if (verwertbar)
                {
                    if (ausgabeDebug)
                    {
                        Deb.Log(tempVerein.m_Name + " nicht aus aktueller Spielnation, international hinzufuegen");
                    }
                    vereineInterNames.Add(tempVerein);
                }
            }
        }

        if (ausgabeDebug)
        {
            Deb.Log(vereineNatNames.Count + " Angebote aus aktueller Spielnation, " + vereineInterNames.Count + " internationale Angebote");
        }


        // A favourite inside the corridor beats every random choice and skips the whole mixing
        // step.
        if (lieblingsNummer != 99 && lieblingsVerein != null)
        {
            if (ausgabeDebug)
            {
                Deb.Log("LieblingsVerein " + lieblingsVerein.m_Name + " gefunden, wird zurueckgeliefert");
            }
            return lieblingsVerein;
        }

        List<Verein> tempListe = new List<Verein>();
       

        // National candidates are always included in full; only the international share is
        // limited.
        foreach (Verein clubCheck in vereineNatNames)
        {
            tempListe.Add(clubCheck);
        }
     
        // Die Internationalen Angebote nur hinzufuegen wenn nicht nur national gesucht wird
        if (suchRadius != Enums.MannschaftsSuchRadius.spielernation)
        {
            if (vereineInterNames.Count > 0)
            {
                // Internationale Clubs im Umfang von 30% der nationalen hinzufuegen, oder alle wenn sonst der gesamte Bereich leer waere
                int value30 = (int)((vereineNatNames.Count * 30) / 100);
                if (ausgabeDebug)
                {
                    Deb.Log(vereineNatNames.Count + " Angebote aus aktueller Spielnation, " + value30 + " internationale Angebote sollen hinzugefuegt werden");
                }
                // Only when there are no national candidates at all are all international ones
                // allowed, so the result is not null merely for lack of a national match.
                if (value30 == 0 && vereineNatNames.Count == 0)
                {
                    value30 = vereineInterNames.Count;
                    if (ausgabeDebug)
                    {
                        Deb.Log("Keine Angebote aus aktueller Spielnation, also alle " + value30 + " internationale Angebote hinzufuegen");
                    }
                }
                if (ausgabeDebug)
                {
                    Deb.Log("Erster Eintrag vor Shuffle: " + vereineInterNames[0].m_Name);
                }
                // Internationale Angebote durchshufflen
                System.Random rngInternational = new System.Random();
                // Sorting by a fresh random key per element shuffles the list, so the first
                // value30 entries taken below are a random subset. A new System.Random is created
                // on each call.
                var shuffledListInternational = vereineInterNames.OrderBy(a => rngInternational.Next()).ToList();
                vereineInterNames.Clear();
                foreach (Verein newmark in shuffledListInternational)
                {
                    vereineInterNames.Add(newmark);
                }
                if (ausgabeDebug)
                {
                    Deb.Log("Erster Eintrag nach Shuffle: " + vereineInterNames[0].m_Name);
                }

                // If value30 exceeds the international count, the foreach simply ends early and
                // all of them are added; ok then holds the number actually added.
                if (value30 > 0)
                {
                    int ok = 0;
                    foreach (Verein internA in vereineInterNames)
                    {
                        tempListe.Add(internA);
                        ok++;
                        if (ok >= value30)
                        {
                            break;
                        }
                    }
                    if (ausgabeDebug)
                    {
                        Deb.Log(vereineNatNames.Count + " Angebote aus aktueller Spielnation, " + ok + " internationale Angebote wurden hinzugefuegt");
                    }
                }
                else if (ausgabeDebug)
                {
                    Deb.Log(vereineNatNames.Count + " Angebote aus aktueller Spielnation, keine internationalen Angebote sollen hinzugefuegt werden");
                }
            }
            else if (ausgabeDebug)
            {
                Deb.Log("Keine Internationalen Angebote");
            }
            
        }
        else if (ausgabeDebug)
        {
            Deb.Log("Keine Internationalen Angebote, nur Spielernation beruecksichtigen");
        }

        // Kompletten Bereich shuffeln
        System.Random rng = new System.Random();
        // The shuffle puts national and international candidates into one random order, so picking
        // index 0 gives each remaining candidate the same chance.
        var shuffledList = tempListe.OrderBy(a => rng.Next()).ToList();

        if (tempListe.Count > 0)
        {
            if (ausgabeDebug)
            {
                Deb.Log("Erster Eintrag vor Shuffle: " + tempListe[0].m_Name);
            }
        }


        // The shuffled order is copied back into tempListe, so the index-0 reads below see the
        // shuffled order and not the insertion order.
        tempListe.Clear();
        foreach (Verein newmark in shuffledList)
        {
            tempListe.Add(newmark);
        }
        if (tempListe.Count > 0)
        {
            if (ausgabeDebug)
            {
                Deb.Log("Erster Eintrag nach Shuffle: " + tempListe[0].m_Name);
            }
        }


        if (tempListe.Count > 0)
        {
            if (ausgabeDebug)
            {
                Deb.Log("Angebot durch: " + tempListe[0].m_Name);
            }
            return tempListe[0];
        }

        // Reached when no candidate survives any phase, for example when the corridor matches
        // nothing or every match is a Hassverein.
        return null;
    }

    /// <summary>
    /// Returns a random active Nation that is not vergeben and whose Nationalteam's truncated
    /// average strength is nonzero and strictly below the comparison value, or null. Fame raises
    /// that value: over 5000 adds 2, and over 7500 both ifs fire, adding 5 in total. The value is
    /// then floored at 25. Example: strength 60 and fame 8000 give 65, so a nation team at 64
    /// qualifies and one at 65 does not. Strength 20 with no fame bonus becomes 25.
    /// </summary>
    public static Nation getPassendeNation(byte vergleichsStaerke, Nutzer checkSpieler)
    {
        if (checkSpieler.m_Fame > 5000)
        {
            vergleichsStaerke += 2;
        }

        if (checkSpieler.m_Fame > 7500)
        {
            vergleichsStaerke += 3;
        }

        if (vergleichsStaerke < 25)
        {
            vergleichsStaerke = 25;
        }

        Dictionary<int, Nation> possibleNations = new Dictionary<int, Nation>();
        possibleNations.Clear();
        Dictionary<int, Nation> allNations = Main.instance.GetSpielewelt().GetAlleAktivenNationenDictionary();
        List<Nation> passendeNationen = new List<Nation>();
        passendeNationen.Clear();
        foreach (KeyValuePair<int, Nation> currentNation in allNations)
        {
            // Both the Nationalteam and its m_mannschaft are null-checked before
            // GetStaerkeDurchschnitt is called; nations failing either check are skipped silently.
            if (currentNation.Value != null && !Game.CheckVergeben(currentNation.Value) && currentNation.Value.m_Nationalteam != null 
                && currentNation.Value.m_Nationalteam.m_mannschaft != null)
            {
                int tempStaerke = (int)currentNation.Value.m_Nationalteam.m_mannschaft.GetStaerkeDurchschnitt();
                if (tempStaerke != 0)
                {
                    // This log is not gated by any flag and runs once for every nation with a
                    // nonzero strength.
                    UnityEngine.Debug.Log(Welt_H.Nationalitaeten[currentNation.Value.m_LandID]?.ToString() + " tempStaerke " + tempStaerke + " vergleichsStaerke " + vergleichsStaerke);
                    if (tempStaerke < vergleichsStaerke)
                    {
                        passendeNationen.Add(currentNation.Value);
                    }
                }

            }
        }
        if (passendeNationen.Count > 0)
        {
            UnityEngine.Debug.Log("Erste Nation vor Random: " + Welt_H.Nationalitaeten[passendeNationen[0].m_LandID].m_Name);
            System.Random rng = new System.Random();
            // Same random-key shuffle as in getPassendenVerein; element 0 of the shuffled copy is
            // the pick, and passendeNationen itself stays unshuffled.
            var shuffledList = passendeNationen.OrderBy(a => rng.Next()).ToList();
            UnityEngine.Debug.Log("Erste Nation nach Random: " + Welt_H.Nationalitaeten[shuffledList[0].m_LandID].m_Name);

            return shuffledList[0];
        }
        return null;
    }


    /// <summary>
    /// Returns the first Liga, in Kontinent, Nation and Liga order, whose Mannschaften include a
    /// Verein with this ID. Only m_Ligen is searched, so a Verein held only in m_RestMannschaften
    /// yields null. GetSpielewelt() is re-fetched on every outer iteration.
    /// </summary>
    public static Liga getLigaFuerVereinMitUID(uint pruefVereinID)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                {
                    Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                    for (int h = 0; h < thisLiga.m_Mannschaften.GetSize(); h++)
                    {

                        if (thisLiga.m_Mannschaften.GetAt(h).m_MannschaftsID == pruefVereinID)
                        {
                            return thisLiga;
                        }
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Same traversal as getLigaFuerVereinMitUID but returns the owning Nation; Vereine outside
    /// m_Ligen also give null here.
    /// </summary>
    public static Nation getNationFuerVereinMitUID(uint pruefVereinID)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                {
                    Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                    for (int h = 0; h < thisLiga.m_Mannschaften.GetSize(); h++)
                    {

                        if (thisLiga.m_Mannschaften.GetAt(h).m_MannschaftsID == pruefVereinID)
                        {
                            return thisNation;
                        }
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Matches the Nation's m_LandID by a linear scan over all continents, without checking whether
    /// the Nation is active; getPassendenVerein adds that check itself.
    /// </summary>
    public static Nation getNationMitUID(uint pruefNationID)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                if (thisNation.m_LandID == pruefNationID)
                {
                    return thisNation;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the Kontinent whose m_Nationen include a Nation with this m_LandID, or null when
    /// none does.
    /// </summary>
    public static Kontinent getKontinentFuerNationMitUID(uint pruefNationID)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                if (thisNation.m_LandID == pruefNationID)
                {
                    return n;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Same Liga-only search as getLigaFuerVereinMitUID, returning the Kontinent instead.
    /// </summary>
    public static Kontinent getKontinentFuerVereinMitUID(uint pruefVereinID)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                {
                    Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                    for (int h = 0; h < thisLiga.m_Mannschaften.GetSize(); h++)
                    {

                        if (thisLiga.m_Mannschaften.GetAt(h).m_MannschaftsID == pruefVereinID)
                        {
                            return n;
                        }
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Finds the Verein whose Kader contains pruefSpieler, using Contains on the Kader. The first
    /// pass covers every Liga worldwide; the second pass covers every nation's m_RestMannschaften,
    /// so a Liga Verein always wins. A null argument returns null without logging; a miss is
    /// logged. Nationalteams are not searched.
    /// </summary>
    public static Verein getVereinMitSpieler(Spieler pruefSpieler)
    {
        if(pruefSpieler == null)
        {
            return null;
        }

        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent thisKontinent = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < thisKontinent.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = thisKontinent.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                {
                    Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                    for (int h = 0; h < thisLiga.m_Mannschaften.GetSize(); h++)
                    {
                        Verein thisVerein = thisLiga.m_Mannschaften.GetAt(h);
                        if(thisVerein.m_mannschaft.m_Kader.Contains(pruefSpieler))
                        {
                            return thisVerein;
                        }
                    }
                    
                }
            }
        }

        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent thisKontinent = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < thisKontinent.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = thisKontinent.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_RestMannschaften.GetSize(); k++)
                {
                    Verein thisVerein = thisNation.m_RestMannschaften.GetAt(k);
                    if (thisVerein.m_mannschaft.m_Kader.Contains(pruefSpieler))
                    {
                        return thisVerein;
                    }
                }
            }
        }
        
        Deb.Log("nichts gefunden fuer " + pruefSpieler.GetName(false));
        return null;
    }
    public static Verein getVereinMitUID(uint pruefVereinID)
    {
        // IDs of 65000 and above are treated as a Nationalteam: the nation number is the ID minus
        // 65000, so 65010 becomes Welt_H.SucheNation(10).m_Nationalteam. That branch returns
        // without searching any Liga.
        if (pruefVereinID >= 65000)
        {
            return Welt_H.SucheNation((int)pruefVereinID - 65000).m_Nationalteam;
        }
        else
        {
            for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
            {
                Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
                for (int j = 0; j < n.m_Nationen.GetSize(); j++)
                {
                    Nation thisNation = n.m_Nationen.GetAt(j);
                    for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                    {
                        Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                        for (int h = 0; h < thisLiga.m_Mannschaften.GetSize(); h++)
                        {
                            Verein thisVerein = thisLiga.m_Mannschaften.GetAt(h);
                            if (thisVerein.m_MannschaftsID == pruefVereinID)
                            {
                                return thisVerein;
                            }
                        }

                    }
                }
            }

            // The second pass runs only after every Liga worldwide has missed, so an ID present in
            // both a Liga and m_RestMannschaften resolves to the Liga Verein.
            for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
            {
                Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
                for (int j = 0; j < n.m_Nationen.GetSize(); j++)
                {
                    Nation thisNation = n.m_Nationen.GetAt(j);
                    for (int k = 0; k < thisNation.m_RestMannschaften.GetSize(); k++)
                    {
                        Verein thisVerein = thisNation.m_RestMannschaften.GetAt(k);
                        if (thisVerein.m_MannschaftsID == pruefVereinID)
                        {
                            return thisVerein;
                        }
                    }
                   

                }
            }
            Deb.Log("nichts gefunden fuer " + pruefVereinID);
            return null;
        }
    }


    /// <summary>
    /// Searches nation by nation: first the Kader of each Liga Verein, then the Kader of each
    /// m_RestMannschaften Verein, then the loose m_RestSpieler list, before moving on to the next
    /// Nation. It returns the first player with a matching m_spielerUID, or null.
    /// </summary>
    public static Spieler getSpielermitUID(uint checkUid)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                {
                    Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                    for (int h = 0; h < thisLiga.m_Mannschaften.GetSize(); h++)
                    {
                        Verein thisVerein = thisLiga.m_Mannschaften.GetAt(h);
                        for (int m = 0; m < thisVerein.m_mannschaft.m_Kader.GetSize(); m++)
                        {
                            Spieler thisSpieler = thisVerein.m_mannschaft.m_Kader.GetAt(m);
                            if (thisSpieler.m_spielerUID == checkUid)
                            {
                                return thisSpieler;
                            }
                        }
                    }
                    
                }
                // These lists are read through Count and indexers rather than GetSize and GetAt,
                // but they are traversed the same way.
                for (int p = 0; p < thisNation.m_RestMannschaften.Count; p++)
                {
                    Verein thisVerein = thisNation.m_RestMannschaften[p];
                    for (int m = 0; m < thisVerein.m_mannschaft.m_Kader.GetSize(); m++)
                    {
                        Spieler thisSpieler = thisVerein.m_mannschaft.m_Kader.GetAt(m);
                        if (thisSpieler.m_spielerUID == checkUid)
                        {
                            return thisSpieler;
                        }
                    }
                }
                for (int p = 0; p < thisNation.m_RestSpieler.Count; p++)
                {
                    Spieler thisSpieler = thisNation.m_RestSpieler[p];
                    if (thisSpieler.m_spielerUID == checkUid)
                    {
                        return thisSpieler;
                    }
                    
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Compares each Liga to pruefLiga with ==, so the argument must be one of the Liga objects
    /// held in some nation's m_Ligen to be found; otherwise the method returns null.
    /// </summary>
    public static Nation getNationFuerLiga(Liga pruefLiga)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.GetSize(); i++)
        {
            Kontinent n = Main.instance.GetSpielewelt().m_Kontinente.GetAt(i);
            for (int j = 0; j < n.m_Nationen.GetSize(); j++)
            {
                Nation thisNation = n.m_Nationen.GetAt(j);
                for (int k = 0; k < thisNation.m_Ligen.GetSize(); k++)
                {
                    Liga thisLiga = thisNation.m_Ligen.GetAt(k);
                    if(thisLiga == pruefLiga)
                    {
                        return thisNation;
                    }
                }
            }
        }
        return null;
    }


    /// <summary>
    /// Unlike the other lookups, a Nation not found in any Kontinent, including a null argument,
    /// yields the first Kontinent instead of null, so callers cannot use this method to detect a
    /// miss.
    /// </summary>
    public static Kontinent GetKontinentfromNation(Nation nat)
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.Count; i++)
        {
            for (int j = 0; j < Main.instance.GetSpielewelt().m_Kontinente[i].m_Nationen.Count; j++)
            {
                if (Main.instance.GetSpielewelt().m_Kontinente[i].m_Nationen[j] == nat)
                {
                    return Main.instance.GetSpielewelt().m_Kontinente[i];
                }
            }
        }
        return Main.instance.GetSpielewelt().m_Kontinente[0];
    }
}
