/*
 * Prepares and paints the cup section of the newspaper dialog for the user's last cup match: a
 * fixture and result list, the same rows as a single-column draw list, or a group standings table.
 * PrepareZeitungsPokal reads the user's newspaper state, picks the matchday and the cup, sets the
 * phase flags and rebuilds the tables. PaintTabellenBereich then draws at most one of them, chosen
 * by those flags. Standings come from Liga_H's static ranking lists, which CalcPokalTabelle fills
 * for the selected group before SetLigaTabelle copies them into rows. Changing the group selector
 * reruns the whole preparation.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class Zeitung_Eigene_Pokal : PopDialog
{
    /// <summary>
    /// Single shared instance; GetInstance creates it on demand, and Nullstellen clears it so the
    /// next GetInstance starts from a new object.
    /// </summary>
    private static Zeitung_Eigene_Pokal instance;

    public int ButtonSelektiert;

    /// <summary>
    /// Fixture list with a pairing column and a score column, painted when the phase is neither the
    /// draw nor the group phase.
    /// </summary>
    public Zeitung_SpieltagPlan pokalplan;
    /// <summary>
    /// Draw list holding the same pairing texts as pokalplan, but in one column; painted during the
    /// draw phase.
    /// </summary>
    public Zeitung_SpieltagPlan pokalauslosung;
    /// <summary>
    /// Group standings table, filled by SetLigaTabelle and painted during the group phase.
    /// </summary>
    public Zeitungs_PokalTabelle pokaltabelle;


    /// <summary>
    /// Group selector, created on the first group-phase paint and reconfigured on every paint after
    /// that.
    /// </summary>
    public Selectfeld tabelleSel;

    /// <summary>
    /// Matchday whose games fill the fixture and draw lists; it keeps its earlier value when the
    /// newspaper's last match is not a cup match.
    /// </summary>
    public PokalSpielTag pSpieltag;
    /// <summary>
    /// Zero-based index of the group whose standings are shown; it is clamped against the group
    /// count both when ranking and when painting.
    /// </summary>
    public int SelTabelle;

    private Kontinent pKontinent;
    private Nation pNation;
    private Pokal pPokal;

    /// <summary>
    /// Phase flags set by PrepareZeitungsPokal; they change only when the cup match and its cup are
    /// found, otherwise the previous values stay.
    /// </summary>
    private bool istAuslosung;
    private bool istGruppenphase;
    
    /// <summary>
    /// Phase last passed to PrepareZeitungsPokal, kept so that a group change can rerun the
    /// preparation with the same phase.
    /// </summary>
    private Pokal.PokalPhase pokalPhase;

    /// <summary>
    /// Clears the singleton and resets each table that exists; the table objects themselves stay
    /// referenced on this instance.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        if (pokalplan != null)
        {
            pokalplan.Nullstellen();
        }
        if (pokalauslosung != null)
        {
            pokalauslosung.Nullstellen();
        }
        if (pokaltabelle != null)
        {
            pokaltabelle.Nullstellen();
        }
    }

    /// <summary>
    /// Returns the shared instance and switches off all seven dialog decoration flags on every
    /// call, so any change a caller made to them is undone.
    /// </summary>
    public static Zeitung_Eigene_Pokal GetInstance()
    {
        if (instance == null)
        {
            instance = new Zeitung_Eigene_Pokal();
        }
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    /// <summary>
    /// Each call with a known matchday creates new table objects, so their row and marker lists
    /// start empty before SetTabelle and SetLigaTabelle fill them.
    /// </summary>
    public void PrepareZeitungsPokal(Pokal.PokalPhase phase)
    {
        ushort pokalTyp = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.m_letzterSpieltagTyp;
        int spieltagNr = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.letzterSpieltag;
        pokalPhase = phase;
        
        // Type 2 marks the stored last match as a cup match; for any other type, pSpieltag and
        // pPokal keep whatever an earlier call set.
        if (pokalTyp == 2)
        {
            PokalSpiel aSpiel = ZeitungDialog_Spiel.pNutzer.nutzerZeitung.dPokalSpiel;
            if (aSpiel != null)
            {
                pSpieltag = ZeitungDialog_Spiel.pNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpieltagZumSpiel(aSpiel);
                pPokal = aSpiel.pPokal;
                if (pPokal != null)
                {
                    int currentSpieltag = pSpieltag.m_Runde;
                    int currentRunden = pPokal.m_Runden;
                    switch (pokalPhase)
                    {
                        case Pokal.PokalPhase.Auslosung:
                            istAuslosung = true;
                            istGruppenphase = false;
                            // For the draw, the shown matchday is replaced by the cup's current
                            // matchday instead of the matchday of the stored match.
                            pSpieltag = pPokal.GetCurrentSpieltag();
                            PokalSpielTag aktSpieltag = pPokal.GetSpieltag(pPokal.m_aktSpieltag);
                            Debug.Log(pSpieltag.m_Runde + ":" + aktSpieltag.m_Runde);
                            break;
                        case Pokal.PokalPhase.Gruppenphase:
                            istAuslosung = false;
                            istGruppenphase = true;
                            break;
                        default:
                            istAuslosung = false;
                            istGruppenphase = false;
                            break;
                    }
                }
            }
        }
        
        if (pSpieltag != null)
        {
            // All three tables share the screen rectangle from Positions[55]; only one of them is
            // painted at a time.
            pokalplan = new Zeitung_SpieltagPlan();
            pokalplan.m_Pos = new Rect(ZeitungDialog.Positions[55]);
            pokalauslosung = new Zeitung_SpieltagPlan();
            pokalauslosung.m_Pos = new Rect(ZeitungDialog.Positions[55]);
            pokaltabelle = new Zeitungs_PokalTabelle();
            pokaltabelle.m_Pos = new Rect(ZeitungDialog.Positions[55]);
            // SetTabelle dereferences pSpieltag and both list tables, which is why it runs only
            // inside this check.
            SetTabelle();
        }
        if (pPokal != null)
        {
            // Standings need a cup; SetLigaTabelle itself also returns early unless the cup is
            // active and has a group phase.
            SetLigaTabelle();
        }
    }
    /// <summary>
    /// Ranks one group of the group-phase round into Liga_H's static ranking lists and returns
    /// nothing. m_Gruppenphase is used as a one-based round number: with m_Gruppenphase 2 the clubs
    /// come from m_RundenTeilnehmer[1], which must exist and be non-null.
    /// </summary>
    private void CalcPokalTabelle(int Gruppe)
    {
        if (pPokal == null)
        {
            return;
        }
        if (pPokal.m_Aktiviert == false)
        {
            return;
        }
        if (pPokal.m_Gruppenphase <= 0)
        {
            return;
        }
        if (pPokal.m_RundenTeilnehmer.Count <= (pPokal.m_Gruppenphase - 1))
        {
            return;
        }
        if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1] == null)
        {
            return;
        }
        // An out-of-range group index is pulled down to the last group: with 4 groups, a request
        // for group 6 ranks group 3.
        if (Gruppe >= pPokal.m_Gruppenanzahl)
        {
            Gruppe = pPokal.m_Gruppenanzahl - 1;
        }

        int min = 0;
        int max = 4;
        List<Verein> Teilnehmer = new List<Verein>();
        Teilnehmer.Clear();

        // Groups are consecutive slices of the round's club list: with 4 clubs per group, group 2
        // takes entries 8 to 11.
        min = Gruppe * pPokal.m_Gruppenmannschaften;
        max = min + pPokal.m_Gruppenmannschaften;
        // An empty club list skips the ranking, so Liga_H's lists keep whatever the previous
        // ranking left in them.
        if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
        {
            for (int i = min; i < max; i++)
            {
                Teilnehmer.Add(pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein[i]);
            }

            Liga_H.CalcRangfolge(Teilnehmer, true, false, pPokal);
        }
    }
    /// <summary>
    /// Fills the standings table from the ranking that CalcPokalTabelle leaves in Liga_H's static
    /// lists. Row al takes the club, s_Spiele, s_TorVerhaeltnis and s_Punkte at the same index, so
    /// those lists must stay aligned with s_Rangfolge.
    /// </summary>
    private void SetLigaTabelle()
    {
        if (pPokal == null)
        {
            return;
        }
        if (pPokal.m_Aktiviert == false)
        {
            return;
        }
        if (pPokal.m_Gruppenphase <= 0)
        {
            return;
        }
        CalcPokalTabelle(SelTabelle);
        // Seven columns hold the position, a trend column, the crest number, the short name and
        // three numeric columns.
        pokaltabelle.m_AnzahlSpalten = 7;
        pokaltabelle.m_SpaltenGroesse[0] = 2;
        pokaltabelle.m_SpaltenArt[0] = 1;
        pokaltabelle.m_SpaltenGroesse[1] = 1;
        pokaltabelle.m_SpaltenGroesse[2] = 1;
        pokaltabelle.m_SpaltenGroesse[3] = 12;
        pokaltabelle.m_SpaltenArt[3] = 4;
        pokaltabelle.m_SpaltenGroesse[4] = 2;
        pokaltabelle.m_SpaltenArt[4] = 3;
        pokaltabelle.m_SpaltenGroesse[5] = 2;
        pokaltabelle.m_SpaltenArt[5] = 3;
        pokaltabelle.m_SpaltenGroesse[6] = 2;
        pokaltabelle.m_SpaltenArt[6] = 3;
        pokaltabelle.m_PadSteuerungan = false;
        pokaltabelle.m_Pad_makiert = 0;
        // The row count follows the size of the ranking, so a group of 4 clubs yields 4 rows.
        pokaltabelle.m_Anzahl = Liga_H.s_Rangfolge.Count;
        pokaltabelle.m_ScrollAnzeigeElemente = 18;
        pokaltabelle.SetScroll(pokaltabelle.m_ScrollAnzeigeElemente);
        pokaltabelle.m_Auswahlbalken_aktiv = false;
        pokaltabelle.m_Ueberschrift[0] = Sprache.Text(579);
        pokaltabelle.m_Ueberschrift[1] = "";
        pokaltabelle.m_Ueberschrift[2] = "";
        pokaltabelle.m_Ueberschrift[3] = Sprache.Text(125);
        pokaltabelle.m_Ueberschrift[4] = Sprache.Text(581);
        pokaltabelle.m_Ueberschrift[5] = Sprache.Text(582);
        pokaltabelle.m_Ueberschrift[6] = Sprache.Text(583);
        pokaltabelle.m_selektiert = -1;
        pokaltabelle.keinWahlmoeglich = true;
        pokaltabelle.mitRahmen = false;
        pokaltabelle.m_Typ = 0;
        pokaltabelle.m_SpaltenInhalt[1] = Zeitungs_PokalTabelle.Inhalt.Tendenz;
        pokaltabelle.m_SpaltenInhalt[2] = Zeitungs_PokalTabelle.Inhalt.VereinsWappen;

        pokaltabelle.m_Spalten1.Clear();
        pokaltabelle.m_Spalten2.Clear();
        pokaltabelle.m_Spalten3.Clear();
        pokaltabelle.m_Spalten4.Clear();
        pokaltabelle.m_Spalten5.Clear();
        pokaltabelle.m_Spalten6.Clear();
        pokaltabelle.m_Spalten7.Clear();
        for (int al = 0; al < pokaltabelle.m_Anzahl; al++)
        {
            // Positions are one-based: the first ranked club gets "1".
            pokaltabelle.m_Spalten1.Add((al + 1).ToString());
            pokaltabelle.m_Spalten2.Add("99");
            pokaltabelle.m_Spalten3.Add(Liga_H.s_Rangfolge[al].m_WappenNr.ToString());
            pokaltabelle.m_Spalten4.Add(Liga_H.s_Rangfolge[al].GetNamenKurz(15));
            // The user's own club is recorded by its row index so that the table can highlight
            // that row.
            if (Liga_H.s_Rangfolge[al].istNutzerVerein())
            {
                pokaltabelle.m_marked.Add(al);
            }
            pokaltabelle.m_Spalten5.Add(Liga_H.s_Spiele[al].ToString());
            pokaltabelle.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[al].ToString());
            pokaltabelle.m_Spalten7.Add(Liga_H.s_Punkte[al].ToString());
        }
    }
    /// <summary>
    /// Builds the fixture and draw lists from pSpieltag's games. The games are sorted by date
    /// first, so row index i and the marker indexes point to the same game in both lists.
    /// </summary>
    void SetTabelle()
    {
        pokalplan.m_AnzahlSpalten = 2;
        pokalplan.m_SpaltenGroesse[0] = 7;
        pokalplan.m_SpaltenArt[0] = 0;
        pokalplan.m_SpaltenGroesse[1] = 3;
        pokalplan.m_SpaltenArt[1] = 1;
        pokalplan.m_Zeilenabstand = 2;
        pokalplan.m_PadSteuerungan = false;
        pokalplan.m_Pad_makiert = 0;
        pokalplan.m_Anzahl = pSpieltag.m_dSpiele.Count;
        pokalplan.m_ScrollAnzeigeElemente = 12;
        pokalplan.SetScroll(pokalplan.m_ScrollAnzeigeElemente);
        pokalplan.m_ScrollScreenPos = new Rect(ZeitungDialog.Positions[56]);
        pokalplan.m_Auswahlbalken_aktiv = false;
        pokalplan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
        pokalplan.m_selektiert = -1;
        pokalplan.keinWahlmoeglich = true;
        pokalplan.m_Typ = 0;

        pokalauslosung.m_AnzahlSpalten = 1;
        pokalauslosung.m_SpaltenGroesse[0] = 10;
        pokalauslosung.m_SpaltenArt[0] = 3;
        pokalauslosung.m_Zeilenabstand = 2;
        pokalauslosung.m_PadSteuerungan = false;
        pokalauslosung.m_Pad_makiert = 0;
        pokalauslosung.m_Anzahl = pSpieltag.m_dSpiele.Count;
        pokalauslosung.m_ScrollAnzeigeElemente = 12;
        pokalauslosung.SetScroll(pokalauslosung.m_ScrollAnzeigeElemente);
        pokalauslosung.m_ScrollScreenPos = new Rect(ZeitungDialog.Positions[56]);
        pokalauslosung.m_Auswahlbalken_aktiv = false;
        pokalauslosung.m_ZeilenUeberschrift[0] = Sprache.Text(58);
        pokalauslosung.m_selektiert = -1;
        pokalauslosung.keinWahlmoeglich = true;
        pokalauslosung.m_Typ = 0;

        pSpieltag.SortSpieltagDate();

        string t = "";
        for (int i = 0; i < pSpieltag.m_dSpiele.Count; i++)
        {
            // Names are cut to 13 characters. The winner's name is uppercased only for finished
            // games: a result of 1 marks the home club and 2 the away club.
            string heimvereinsname = pSpieltag.m_dSpiele[i].getHeimVerein().GetNamenKurz(13);
            int winner = Spiel_H.GetSpielrundenSieger(pSpieltag.m_dSpiele[i]);
            if (winner == 1&& pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
            {
                heimvereinsname = heimvereinsname.ToUpper(); 
            }

            t = heimvereinsname + " -";
            // Scheduled games show "Home - Away" with a plain dash in the score column.
            if (pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.termin ||
                pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.grobtermin)
            {
                pokalplan.m_Spalten2.Add(" - ");
                t += " " + pSpieltag.m_dSpiele[i].getAuswaertsVerein().GetNamenKurz(13);
                if (pSpieltag.m_dSpiele[i].getHeimVerein().istNutzerVerein() || pSpieltag.m_dSpiele[i].getAuswaertsVerein().istNutzerVerein())
                {
                    pokalplan.m_marked.Add(i);
                    pokalauslosung.m_marked.Add(i);
                }
            }
            else if (pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.spielfrei)
            {
                // A game without an opponent replaces the whole pairing text with a single
                // language text and leaves the score column empty.
                pokalplan.m_Spalten2.Add("");
                t = Sprache.Text(578);
                if (pSpieltag.m_dSpiele[i].getHeimVerein().istNutzerVerein() || pSpieltag.m_dSpiele[i].getAuswaertsVerein().istNutzerVerein())
                {
                    pokalplan.m_marked.Add(i);
                    pokalauslosung.m_marked.Add(i);
                }
            }
            else
            {
                // Played games show the score, such as "2 : 1", with a language-text suffix
                // appended for extra time or penalties.
                if (pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung)
                {
                    pokalplan.m_Spalten2.Add(pSpieltag.m_dSpiele[i].m_HeimTore + " : " + pSpieltag.m_dSpiele[i].m_AuswTore + " " + Sprache.Text(337));
                }
                else if (pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
                {
                    pokalplan.m_Spalten2.Add(pSpieltag.m_dSpiele[i].m_HeimTore + " : " + pSpieltag.m_dSpiele[i].m_AuswTore + " " + Sprache.Text(338));
                }
                else
                {
                    pokalplan.m_Spalten2.Add(pSpieltag.m_dSpiele[i].m_HeimTore + " : " + pSpieltag.m_dSpiele[i].m_AuswTore);
                }
                string auswaertsvereinsname = pSpieltag.m_dSpiele[i].getAuswaertsVerein().GetNamenKurz(13);
                if (winner == 2 && pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
                {
                    auswaertsvereinsname = auswaertsvereinsname.ToUpper();
                }
                t += " " + auswaertsvereinsname;

                if (pSpieltag.m_dSpiele[i].getHeimVerein().istNutzerVerein() || pSpieltag.m_dSpiele[i].getAuswaertsVerein().istNutzerVerein())
                {
                    pokalplan.m_marked.Add(i);
                    pokalauslosung.m_marked.Add(i);
                }

            }
            // Both lists get the same text in their first column; only pokalplan carries the score
            // column.
            pokalplan.m_Spalten1.Add(t);
            pokalauslosung.m_Spalten1.Add(t);
        }
        // The scroll settings are applied again now that all rows exist, with the same values as
        // before the loop.
        pokalplan.m_ScrollAnzeigeElemente = 12;
        pokalplan.SetScroll(pokalplan.m_ScrollAnzeigeElemente);
        pokalplan.m_ScrollScreenPos = new Rect(ZeitungDialog.Positions[56]);

        pokalauslosung.m_ScrollAnzeigeElemente = 12;
        pokalauslosung.SetScroll(pokalauslosung.m_ScrollAnzeigeElemente);
        pokalauslosung.m_ScrollScreenPos = new Rect(ZeitungDialog.Positions[56]);
    }
    /// <summary>
    /// Always returns false after drawing the cup area.
    /// </summary>
    public override bool Paint()
    {
        PaintTabellenBereich();
        return false;
    }
    /// <summary>
    /// Draws nothing until a matchday is known. After that it draws the draw list, or else the
    /// standings with the group selector, or else the fixture list, in that order of priority.
    /// </summary>
    public void PaintTabellenBereich()
    {
        if (pSpieltag != null)
        {
            if (istAuslosung)
            {
                GUI.DrawTexture(ZeitungDialog.Positions[57], GUI_Token.instance.box_neutral);
                pokalauslosung.Paint();
            }
            else if (istGruppenphase)
            {
                GUI.DrawTexture(ZeitungDialog.Positions[57], GUI_Token.instance.box_neutral);
                pokaltabelle.Paint();
                if (tabelleSel == null)
                {
                    tabelleSel = new Selectfeld();
                    tabelleSel.m_Ebene = 1;
                }
                // The selector spans groups 0 to m_Gruppenanzahl - 1, so with 4 groups the values
                // run from 0 to 3.
                tabelleSel.m_TextAnzahl = pPokal.m_Gruppenanzahl;
                tabelleSel.m_MinWert = 0;
                tabelleSel.m_MaxWert = tabelleSel.m_TextAnzahl - 1;
                tabelleSel.m_DeltaWert = 1;
                tabelleSel.m_Intervall = 1;
                tabelleSel.m_Pos = ZeitungDialog.Positions[59];
                tabelleSel.m_Typ = 3;
                tabelleSel.BonusText = Sprache.Text(577) + " ";
                tabelleSel.m_Fontgr = 18;
                tabelleSel.mit_Ueberschrift = false;
                tabelleSel.m_Ueberrolllen = true;
                // A stored index at or past the last group shows the last group: SelTabelle 5 with
                // 4 groups displays 3.
                if (SelTabelle < tabelleSel.m_MaxWert)
                {
                    tabelleSel.m_Wert = SelTabelle;
                }
                else
                {
                    tabelleSel.m_Wert = tabelleSel.m_MaxWert;
                }
                // A changed selection rebuilds everything through PrepareZeitungsPokal, which
                // ranks the newly chosen group and refills the standings.
                if (tabelleSel.Paint() != SelTabelle)
                {
                    SelTabelle = tabelleSel.m_Wert;
                    PrepareZeitungsPokal(pokalPhase);
                }
            }
            else
            {
                pokalplan.Paint();
            }
        }
    }

    /// <summary>
    /// Ranks the first group of any given cup into Liga_H's static lists. It uses the same guards
    /// and slicing as CalcPokalTabelle, but the group index is fixed at 0.
    /// </summary>
    public void PrepareZeitungsPokalTabelle(Pokal tempPokal)
    {
        int sel = 0;
        if (tempPokal == null)
        {
            return;
        }
        if (tempPokal.m_Aktiviert == false)
        {
            return;
        }
        if (tempPokal.m_Gruppenphase <= 0)
        {
            return;
        }
        if (tempPokal.m_RundenTeilnehmer.Count <= (tempPokal.m_Gruppenphase - 1))
        {
            return;
        }
        if (tempPokal.m_RundenTeilnehmer[tempPokal.m_Gruppenphase - 1] == null)
        {
            return;
        }
        if (sel >= tempPokal.m_Gruppenanzahl)
        {
            sel = tempPokal.m_Gruppenanzahl - 1;
        }

        int min = 0;
        int max = 4;
        List<Verein> Teilnehmer = new List<Verein>();
        Teilnehmer.Clear();

        min = sel * tempPokal.m_Gruppenmannschaften;
        max = min + tempPokal.m_Gruppenmannschaften;
        if (tempPokal.m_RundenTeilnehmer[tempPokal.m_Gruppenphase - 1].dVerein.Count > 0)
        {
            for (int i = min; i < max; i++)
            {
                Teilnehmer.Add(tempPokal.m_RundenTeilnehmer[tempPokal.m_Gruppenphase - 1].dVerein[i]);
            }
            Liga_H.CalcRangfolge(Teilnehmer, true, false, tempPokal);
        }
    }
    /// <summary>
    /// Reranks the currently selected group of pPokal after the same active and group-phase checks
    /// as SetLigaTabelle, without touching the table widgets.
    /// </summary>
    private void GetCurrentTabelle()
    {
        if (pPokal == null)
        {
            return;
        }
        if (pPokal.m_Aktiviert == false)
        {
            return;
        }
        if (pPokal.m_Gruppenphase <= 0)
        {
            return;
        }
        CalcPokalTabelle(SelTabelle);
    }
}
