/*
 * Builds and draws the newspaper's list of all games on the user's last matchday, taken from the
 * league when the stored matchday type is 1 or from the cup when it is 2. GetInstance creates the
 * shared instance on first use, subscribes its RePaint handler to EventManager.RePaint and fills
 * the list through SetSchirm, which finds the matchday and calls SetTabelle. Paint draws the list
 * only when the matchday for the current type was found. Once Nullstellen clears the instance, the
 * next GetInstance or RePaint builds and subscribes a fresh one.
 */
using UnityEngine;

public class Zeitung_Eigene_Spieltage
{
    /// <summary>
    /// Shared instance; it is created and filled only once, on the first GetInstance.
    /// </summary>
    private static Zeitung_Eigene_Spieltage instance;

    public Zeitung_SpieltagPlan plan;

    /// <summary>
    /// League or cup matchday; each SetSchirm call sets at most one of the two, depending on the
    /// stored type.
    /// </summary>
    private LigaSpieltag pLigaSpieltag;
    private PokalSpielTag pPokalSpieltag;

    /// <summary>
    /// Drops the shared instance and resets the list, so the next GetInstance builds and fills a
    /// new one.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        plan.Nullstellen();
    }
    /// <summary>
    /// The list object is created in SetSchirm, so Paint and Nullstellen depend on this first-call
    /// setup having run.
    /// </summary>
    public static Zeitung_Eigene_Spieltage GetInstance()
    {
        if (instance == null)
        {
            instance = new Zeitung_Eigene_Spieltage();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        return instance;
    }
    /// <summary>
    /// Loads the current player into the shared ZeitungDialog_Spiel.pNutzer if none is set yet. It
    /// then creates an empty list at Positions[53] and looks up the matchday from the stored type
    /// and number.
    /// </summary>
    public void SetSchirm()
    {
        if (ZeitungDialog_Spiel.pNutzer == null)
        {
            ZeitungDialog_Spiel.pNutzer = Game.getcurrentPlayer();
        }
        ushort spieltagsTyp = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.m_letzterSpieltagTyp;
        int Spieltag = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.letzterSpieltag;
        plan = new Zeitung_SpieltagPlan();
        plan.m_Pos = new Rect(ZeitungDialog.Positions[53]);
        // For the league, the game comes from the user's calendar by matchday number and its
        // matchday from the user's league; if the game is missing, the list stays empty.
        if (spieltagsTyp == 1)
        {
            LigaSpiel aSpiel = ZeitungDialog_Spiel.pNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(Spieltag);
            if (aSpiel != null)
            {
                pLigaSpieltag = ZeitungDialog_Spiel.pNutzer.m_Spielliga.getSpieltagZumSpiel(aSpiel);
                SetTabelle();
            }
        }
        else if (spieltagsTyp == 2)
        {
            // For the cup, both the game and its matchday come from the calendar.
            PokalSpiel aSpiel = ZeitungDialog_Spiel.pNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(Spieltag);
            if (aSpiel != null)
            {
                pPokalSpieltag = ZeitungDialog_Spiel.pNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpieltagZumSpiel(aSpiel);
                SetTabelle();
            }
        }


    }
    /// <summary>
    /// Lays out two columns with names cut to 9 characters and adds one row per game, sorted by
    /// date. m_Elementmarkiert gets one flag per row, true when the user's club plays, so it stays
    /// aligned with m_Spalten1.
    /// </summary>
    private void SetTabelle()
    {
        ushort spieltagsTyp = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.m_letzterSpieltagTyp;
        plan.m_AnzahlSpalten = 2;
        plan.m_SpaltenGroesse[0] = 7;
        plan.m_SpaltenArt[0] = 0;
        plan.m_SpaltenGroesse[1] = 3;
        plan.m_SpaltenArt[1] = 8;
        plan.m_Zeilenabstand = 0;
        plan.m_PadSteuerungan = false;
        plan.m_Pad_makiert = 0;
        // A missing matchday returns here with the layout set but no rows. For any type other than
        // 1 or 2, the row count is left untouched and no rows are added.
        if (spieltagsTyp == 1)
        {
            if (pLigaSpieltag == null)
            {
                return;
            }
            plan.m_Anzahl = pLigaSpieltag.m_dSpiele.Count;
        }
        else if (spieltagsTyp == 2)
        {
            if (pPokalSpieltag == null)
            {
                return;
            }
            plan.m_Anzahl = pPokalSpieltag.m_dSpiele.Count;
        }

        
        plan.m_ScrollAnzeigeElemente = 10;
        plan.SetScroll(plan.m_ScrollAnzeigeElemente);
        plan.m_ScrollScreenPos = new Rect(ZeitungDialog.Positions[54]);
        plan.m_Auswahlbalken_aktiv = false;
        plan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
        plan.m_selektiert = -1;
        plan.keinWahlmoeglich = true;
        plan.m_Typ = 0;

        string t = "";
        if (spieltagsTyp == 1)
        {
            pLigaSpieltag.SortSpieltagDate();
            for (int i = 0; i < pLigaSpieltag.m_dSpiele.Count; i++)
            {
                // League rows show "Home - Away" with " - " before the game, the plain score
                // afterwards, or a single language text for a game without an opponent.
                t = pLigaSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.GetNamenKurz(9) + " -";
                if (pLigaSpieltag.m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.termin ||
                        pLigaSpieltag.m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.grobtermin)
                {
                    plan.m_Spalten2.Add(" - ");
                    t += " " + pLigaSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetNamenKurz(9);
                }
                else if (pLigaSpieltag.m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.spielfrei)
                {
                    plan.m_Spalten2.Add("");
                    t = Sprache.Text(578);
                }
                else
                {
                    plan.m_Spalten2.Add(pLigaSpieltag.m_dSpiele[i].m_HeimTore + " : " + pLigaSpieltag.m_dSpiele[i].m_AuswTore);
                    t += " " + pLigaSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetNamenKurz(9);
                }
                plan.m_Spalten1.Add(t);
                if (pLigaSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.istNutzerVerein() || pLigaSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.istNutzerVerein())
                {
                    plan.m_Elementmarkiert.Add(true);
                }
                else
                {
                    plan.m_Elementmarkiert.Add(false);
                }
            }
        }
        else if (spieltagsTyp == 2)
        {
            // Cup rows follow the league pattern but add a language-text suffix for extra time or
            // penalties after the score.
            pPokalSpieltag.SortSpieltagDate();
            for (int i = 0; i < pPokalSpieltag.m_dSpiele.Count; i++)
            {
                t = pPokalSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.GetNamenKurz(9) + " -";
                if (pPokalSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.termin ||
                    pPokalSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.grobtermin)
                {
                    plan.m_Spalten2.Add(" - ");
                    t += " " + pPokalSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetNamenKurz(9);
                }
                else if (pPokalSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.spielfrei)
                {
                    plan.m_Spalten2.Add("");
                    t = Sprache.Text(578);
                }
                else
                {
                    if (pPokalSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung)
                    {
                        plan.m_Spalten2.Add(pPokalSpieltag.m_dSpiele[i].m_HeimTore + " : " + pPokalSpieltag.m_dSpiele[i].m_AuswTore + " " + Sprache.Text(337));
                    }
                    else if (pPokalSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
                    {
                        plan.m_Spalten2.Add(pPokalSpieltag.m_dSpiele[i].m_HeimTore + " : " + pPokalSpieltag.m_dSpiele[i].m_AuswTore + " " + Sprache.Text(338));
                    }
                    else
                    {
                        plan.m_Spalten2.Add(pPokalSpieltag.m_dSpiele[i].m_HeimTore + " : " + pPokalSpieltag.m_dSpiele[i].m_AuswTore);
                    }
                    t += " " + pPokalSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetNamenKurz(9);
                }
                // Here the marker flag is added before the row text; both are still added once per
                // game, so their indexes match.
                if (pPokalSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.istNutzerVerein() || pPokalSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.istNutzerVerein())
                {
                    plan.m_Elementmarkiert.Add(true);
                }
                else
                {
                    plan.m_Elementmarkiert.Add(false);
                }
                plan.m_Spalten1.Add(t);
            }
        }
        plan.m_ScrollAnzeigeElemente = 10;
        plan.SetScroll(plan.m_ScrollAnzeigeElemente);
        plan.m_ScrollScreenPos = new Rect(ZeitungDialog.Positions[54]);

    }
    /// <summary>
    /// Always returns false. It draws only when the matchday for the stored type was found, and
    /// draws nothing for other types.
    /// </summary>
    public bool Paint()
    {
        ushort spieltagsTyp = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.m_letzterSpieltagTyp;

        if (spieltagsTyp == 1)
        {
            if (pLigaSpieltag == null)
            {
                return false;
            }
            plan.Paint();
        }
        else if (spieltagsTyp == 2)
        {
            if (pPokalSpieltag == null)
            {
                return false;
            }
            plan.Paint();
        }
        
        return false;
    }
    #region Update

    /// <summary>
    /// Subscribes the static RePaint to the event; GetInstance calls this once, when it creates the
    /// instance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    /// <summary>
    /// Removes the same handler that CheckInEvents adds.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// A repaint request only makes sure an instance exists; an existing instance is neither
    /// rebuilt nor drawn here.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
    #endregion
}
