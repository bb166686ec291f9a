/*
 * Runs a nation's club-to-club transfer window, together with retirements and player rating
 * updates. StarteWechselPeriode resets every club's transfer data and calls TransferAblauf.
 * TransferAblauf has clubs list departing players into six position pools, then gives each
 * departure the pooled player of closest strength from another club, and finally applies every
 * recorded move through WechselDurchfuehren. WechselVereine is shared working state:
 * GetWechselVereine refills it with all clubs of the nation, the two picking phases empty it, and
 * it must be refilled between steps. InternationaleWechsel separately swaps neighbouring entries
 * of the world ranking between clubs.
 */
using System.Collections.Generic;
using UnityEngine;

public class Transferliste
{
    public Nation pNation;
    public List<ushort> m_WechselInfo = new List<ushort> { };
    public List<int> m_TransferlisteInfo = new List<int> { };
    public List<Spieler> m_Transferliste = new List<Spieler>();
    /// <summary>
    /// Each picking phase removes clubs from this list until it is empty, and
    /// SpielerVonTransferliste always serves index 0, so the sort made just before that phase
    /// decides which club picks first.
    /// </summary>
    public List<Verein> WechselVereine = new List<Verein>();//Vereine die wechsel durchführen

    /// <summary>
    /// Position pools filled by SpieleraufTListe and cleared only in StarteWechselPeriode; a pooled
    /// player leaves his pool when another club takes him or when he finds no partner.
    /// </summary>
    private List<Spieler> TListeTorwart = new List<Spieler>();
    private List<Spieler> TListeInnenverteidiger = new List<Spieler>();
    private List<Spieler> TListeAussenverteidigerLinks = new List<Spieler>();
    private List<Spieler> TListeAussenverteidigerRechts = new List<Spieler>();
    private List<Spieler> TListeMittelfeld = new List<Spieler>();
    private List<Spieler> TListeStuermer = new List<Spieler>();
    public Transferliste(Nation dNation)
    {
        pNation = dNation;
    }
    public static List<Spieler> WechselPopSpieler = new List<Spieler>();
    public static void InternationaleWechsel(Welt pWelt)
    {
        // m_TopSpieler is read after Welt_H.CalcTopSpieler(1900, pWelt, false). With fewer than 20
        // entries nothing moves; with fewer than 1900 the number of ten-entry blocks is Count /
        // 10, e.g. 735 entries give 73 blocks, and otherwise it is 180.
        Welt_H.CalcTopSpieler(1900, pWelt, false);
        Spieler Spieler1 = null;
        Spieler Spieler2 = null;
        int zaehler = 1;
        int max = 180;
        if (pWelt.m_TopSpieler.Count < 20)
        {
            return;
        }
        if (pWelt.m_TopSpieler.Count < 1900)
        {
            max = (pWelt.m_TopSpieler.Count) / 10;
        }
        for (int i = 0; i < max; i++)
        {
            Spieler1 = null;
            Spieler2 = null;
            // One player is drawn from each block of ten positions, and his partner sits at the
            // previous index, or at the next one in the first block, where the previous index
            // could be -1. A draw at the last position or beyond ends the whole method, not just
            // this block.
            var zzz = RandN.GetZufallRange(i * 10, (i * 10) + 10);
            if (zzz + 2 > pWelt.m_TopSpieler.Count)
            {
                return;
            }
            Spieler1 = pWelt.m_TopSpieler[zzz];
            if (i > 0)
            {
                Spieler2 = pWelt.m_TopSpieler[zzz - 1];
            }
            else
            {
                Spieler2 = pWelt.m_TopSpieler[zzz + 1];
            }
            Verein pVerein1 = Spieler1.GetVerein();
            Verein pVerein2 = Spieler2.GetVerein();
            // Both players are moved immediately and also recorded as Zugaenge and Abgaenge. A
            // user's player is left out: he changes clubs by his own contracts.
            if (pVerein1 != pVerein2 && !Game.istNutzerSpieler(Spieler1) && !Game.istNutzerSpieler(Spieler2))
            {
                zaehler++;
                pVerein1.m_mannschaft.SpielerAddieren(Spieler2);
                pVerein1.transferinfos.Zugaenge.Add(Spieler2);
                pVerein1.m_mannschaft.SpielerEntfernen(Spieler1);
                pVerein1.transferinfos.Abgaenge.Add(Spieler1);
                Transferliste.WechselPopSpieler.Add(Spieler1);

                pVerein2.m_mannschaft.SpielerAddieren(Spieler1);
                pVerein2.transferinfos.Zugaenge.Add(Spieler1);
                pVerein2.m_mannschaft.SpielerEntfernen(Spieler2);
                pVerein2.transferinfos.Abgaenge.Add(Spieler2);
                Transferliste.WechselPopSpieler.Add(Spieler2);
                pVerein2.m_mannschaft.calcMannschaftsHierachie();
                pVerein1.m_mannschaft.calcMannschaftsHierachie();
            }
        }
    }
    //Alle Vereine der Nation sammeln und bei mitZugang die Wechselinfos zurücksetzen.
    public void GetWechselVereine(bool mitZugang = false)
    {
        WechselVereine.Clear();
        Liga Liga;
        Verein pVerein;
        for (int i = 0; i < pNation.m_Ligen.Count; i++)
        {
            Liga = pNation.m_Ligen[i];
            for (int i2 = 0; i2 < Liga.m_Mannschaften.Count; i2++)
            {
                pVerein = Liga.m_Mannschaften[i2];
                // With mitZugang, the defaults of 2 from StartTransferPeriode are overridden: the
                // departure quota becomes GetZufallRange(2, 3), AnzahlTransfers copies it, and the
                // arrival counter restarts at 0.
                if (mitZugang == true)
                {
                    pVerein.transferinfos.StartTransferPeriode();
                    pVerein.transferinfos.AnzahlTransfersAbgaenge = RandN.GetZufallRange(2, 3);
                    pVerein.transferinfos.AnzahlTransfers = pVerein.transferinfos.AnzahlTransfersAbgaenge;
                    pVerein.transferinfos.AnzahlTransfersZugaenge = 0;
                }
                WechselVereine.Add(pVerein);
            }
        }
    }
    public void StarteWechselPeriode()
    {
        TListeTorwart.Clear(); TListeInnenverteidiger.Clear(); TListeAussenverteidigerLinks.Clear(); TListeAussenverteidigerRechts.Clear(); TListeMittelfeld.Clear(); TListeStuermer.Clear();
        GetWechselVereine(true);
        VereinSortWerte tmp_vswert = new VereinSortWerte();
        // VereinSortWerte.typ is static, so it has to be set before each Sort, and it stays set
        // for any later user of VereinSortWerte.
        VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Marktwert;
        WechselVereine.Sort(tmp_vswert);
        TransferAblauf(2);
        GetWechselVereine();
        for (int i = 0; i < WechselVereine.Count; i++)
        {
            WechselVereine[i].m_mannschaft.calcMannschaftsHierachie();
        }
    }
    public void TransferAblauf(int System)
    {
        //Spieler auf Tliste Eintragen
        int AnzahlWechsel = 1;
        if (System == 1)
        {
            return;
        }
        // Each SpielerAufTransferliste call handles one randomly drawn club and returns true once
        // no clubs are left; the 1000-call limit ends the phase even if clubs remain.
        for (int safety = 0; safety < 1000; safety++)
        {
            if (SpielerAufTransferliste(ref AnzahlWechsel) == true)
            {
                break;
            }
        }
        AnzahlWechsel = 0;
        // The list is refilled without resetting, so the departure lists and counters built above
        // stay in place for the matching phase.
        GetWechselVereine(false);
        //Transferliste Sortieren
        SpielerSortWerte tmp_ssw = new SpielerSortWerte();
        // The pools are sorted by strength, and the clubs are then sorted by strength too, which
        // fixes the order in which they pick.
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
        TListeTorwart.Sort(tmp_ssw);
        TListeInnenverteidiger.Sort(tmp_ssw);
        TListeAussenverteidigerLinks.Sort(tmp_ssw);
        TListeAussenverteidigerRechts.Sort(tmp_ssw);
        TListeMittelfeld.Sort(tmp_ssw);
        TListeStuermer.Sort(tmp_ssw);

        //Vereine Sortieren
        VereinSortWerte tmp_vswert = new VereinSortWerte();
        VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Staerke;
        WechselVereine.Sort(tmp_vswert);

        for (int safety = 0; safety < 1000; safety++)
        {
            if (SpielerVonTransferliste(ref AnzahlWechsel) == true)
            {
                break;
            }
        }

        // The matching phase emptied WechselVereine, and WechselDurchfuehren walks only that list,
        // so it is refilled first.
        GetWechselVereine(false);
        AnzahlWechsel = 0;
        WechselDurchfuehren(ref AnzahlWechsel);
    }
    /// <summary>
    /// For each club, all recorded departures leave the squad before all arrivals are added, and
    /// Anzahl grows by one per move. A player who leaves club A is listed in A's Abgaenge and in
    /// another club's Zugaenge, so both lists together move him.
    /// </summary>
    public bool WechselDurchfuehren(ref int Anzahl)
    {
        Verein pVerein = null;
        Spieler pSpieler = null;
        for (int i = 0; i < WechselVereine.Count; i++)
        {
            pVerein = WechselVereine[i];
            for (int i2 = 0; i2 < pVerein.transferinfos.Abgaenge.Count; i2++)
            {
                pSpieler = pVerein.transferinfos.Abgaenge[i2];
                pVerein.m_mannschaft.SpielerEntfernen(pSpieler);
                Anzahl++;
            }

            for (int i2 = 0; i2 < pVerein.transferinfos.Zugaenge.Count; i2++)
            {
                pSpieler = pVerein.transferinfos.Zugaenge[i2];
                pVerein.m_mannschaft.SpielerAddieren(pSpieler);
                Anzahl++;
            }
        }
        return true;
    }
    public bool SpielerAufTransferliste(ref int Anzahl)
    {
        // WechselVereine must not be empty when this is called, because a club is indexed at once.
        int zufallVerein = RandN.GetZufall(WechselVereine.Count);
        Verein pVerein = WechselVereine[zufallVerein];
        Spieler pSpieler = null;
        Spieler pSpieler2 = null;
        Spieler pSpieler3 = null;

        // The financial status, cast to int, picks the three players offered: above 6 the weakest
        // three, 3 to 6 the middle three, 2 and below the best three.
        if ((int)pVerein.getFinanzstatus() > 6)
        {
            pVerein.m_mannschaft.GetSchlechteste3Spieler(false, ref pSpieler, ref pSpieler2, ref pSpieler3);
        }
        else if ((int)pVerein.getFinanzstatus() > 2)
        {
            pVerein.m_mannschaft.GetMittlere3Spieler(false, ref pSpieler, ref pSpieler2, ref pSpieler3);
        }
        else
        {
            pVerein.m_mannschaft.GetBeste3Spieler(false, ref pSpieler, ref pSpieler2, ref pSpieler3);
        }
        // A missing player ends this club's listing; AnzahlTransfers takes the remaining quota
        // here, and SpielerVonTransferliste later sets it to Abgaenge.Count.
        if (pSpieler == null)
        {
            pVerein.transferinfos.AnzahlTransfers = pVerein.transferinfos.AnzahlTransfersAbgaenge;
            WechselVereine.Remove(pVerein);
            if (WechselVereine.Count > 0)
            {
                return false;
            }
            return true;
        }

        // Each listed player lowers the quota; with a quota of 2, the first two are listed, the
        // club is removed when the quota reaches zero, and the third is never offered.
        pVerein.transferinfos.AnzahlTransfersAbgaenge--;
        pVerein.transferinfos.Abgaenge.Add(pSpieler);
        SpieleraufTListe(pSpieler);
        Anzahl++;

        if (pVerein.transferinfos.AnzahlTransfersAbgaenge <= 0)
        {
            WechselVereine.Remove(pVerein);
            if (WechselVereine.Count > 0)
            {
                return false;
            }
            return true;
        }

        if (pSpieler2 == null)
        {
            pVerein.transferinfos.AnzahlTransfers = pVerein.transferinfos.AnzahlTransfersAbgaenge;
            WechselVereine.Remove(pVerein);
            if (WechselVereine.Count > 0)
            {
                return false;
            }
            return true;
        }

        pVerein.transferinfos.AnzahlTransfersAbgaenge--;
        pVerein.transferinfos.Abgaenge.Add(pSpieler2);
        SpieleraufTListe(pSpieler2);

        Anzahl++;

        if (pVerein.transferinfos.AnzahlTransfersAbgaenge <= 0)
        {
            WechselVereine.Remove(pVerein);
            if (WechselVereine.Count > 0)
            {
                return false;
            }
            return true;
        }

        if (pSpieler3 == null)
        {
            pVerein.transferinfos.AnzahlTransfers = pVerein.transferinfos.AnzahlTransfersAbgaenge;
            WechselVereine.Remove(pVerein);
            if (WechselVereine.Count > 0)
            {
                return false;
            }
            return true;
        }

        pVerein.transferinfos.AnzahlTransfersAbgaenge--;
        pVerein.transferinfos.Abgaenge.Add(pSpieler3);
        SpieleraufTListe(pSpieler3);
        Anzahl++;

        if (pVerein.transferinfos.AnzahlTransfersAbgaenge <= 0)
        {
            WechselVereine.Remove(pVerein);
            if (WechselVereine.Count > 0)
            {
                return false;
            }
            return true;
        }
        // A club whose quota is still above zero after three listings stays in WechselVereine and
        // can be drawn again.
        if (WechselVereine.Count > 0)
        {
            return false;
        }
        return true;
    }
    public bool SpielerVonTransferliste(ref int Anzahl)
    {
        int zufallVerein = 0;
        // The first club of the list is always served, one departure per call, so clubs are
        // handled in the order of the preceding sort.
        Verein pVerein = WechselVereine[zufallVerein];

        // Both branches set AnzahlTransfers to Abgaenge.Count, so a club takes in as many players
        // as it still has departing.
        if (pVerein.transferinfos.AnzahlTransfers < pVerein.transferinfos.Abgaenge.Count)
        {
            pVerein.transferinfos.AnzahlTransfers = pVerein.transferinfos.Abgaenge.Count;
        }
        else if (pVerein.transferinfos.AnzahlTransfers > pVerein.transferinfos.Abgaenge.Count)
        {
            pVerein.transferinfos.AnzahlTransfers = pVerein.transferinfos.Abgaenge.Count;
        }
        List<Spieler> refList;
        int Transfernr = -1;
        Spieler pSpieler;

        if (pVerein.transferinfos.AnzahlTransfersZugaenge < pVerein.transferinfos.AnzahlTransfers)
        {
            // AnzahlTransfersZugaenge doubles as the index of the next departure in Abgaenge.
            pSpieler = pVerein.transferinfos.Abgaenge[pVerein.transferinfos.AnzahlTransfersZugaenge];
            refList = GetTransferSpieler(pSpieler, ref Transfernr);
            // If no partner is found at another club, the player is dropped from the pool and
            // stays at his club, unless another club has already taken him from the pool.
            if (Transfernr < 0)
            {
                // When the unmatched player is removed from Abgaenge, the counter is not raised,
                // because the next departure has moved into the same index. Example: with Abgaenge
                // [A, B], A unmatched and still pooled, A is removed, AnzahlTransfers drops from 2
                // to 1, and B at index 0 is handled on the next call.
                if (refList.Remove(pSpieler))
                {
                    pVerein.transferinfos.AnzahlTransfers--;
                    pVerein.transferinfos.Abgaenge.Remove(pSpieler);
                }
                else
                {
                    pVerein.transferinfos.AnzahlTransfersZugaenge++;
                }
            }
            else
            {
                pVerein.transferinfos.Zugaenge.Add(refList[Transfernr]);
                pVerein.transferinfos.AnzahlTransfersZugaenge++;
                Anzahl++;
                // The taken player leaves the pool, while this club's own departing player stays
                // pooled and can still be taken by a later club.
                refList.Remove(refList[Transfernr]);
            }

            if (pVerein.transferinfos.AnzahlTransfersZugaenge >= pVerein.transferinfos.AnzahlTransfers)
            {
                WechselVereine.Remove(pVerein);
                if (WechselVereine.Count > 0)
                {
                    return false;
                }

                return true;
            }
            if (WechselVereine.Count > 0)
            {
                return false;
            }

            return true;
        }
        WechselVereine.Remove(pVerein);
        if (WechselVereine.Count > 0)
        {
            return false;
        }
        return true;
    }
    public List<Spieler> GetTransferSpieler(Spieler dSpieler, ref int Pos)
    {
        List<Spieler> refSpieler = null;
        // The player's main position must belong to one of the six pool groups, otherwise
        // refSpieler stays null; the four attacking positions share one pool, and this mapping has
        // to match SpieleraufTListe.
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.Torwart)
        {
            refSpieler = TListeTorwart;
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.Innenverteidiger)
        {
            refSpieler = TListeInnenverteidiger;
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenverteidigerLinks)
        {
            refSpieler = TListeAussenverteidigerLinks;
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenverteidigerRechts)
        {
            refSpieler = TListeAussenverteidigerRechts;
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.Mittelfeld)
        {
            refSpieler = TListeMittelfeld;
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenStuermerRechts || dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenStuermerLinks || dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.HaengendeSpitze || dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.ZentralerStuermer)
        {
            refSpieler = TListeStuermer;
        }
        // Only players of other clubs whose strength differs by less than 100 qualify; the
        // smallest difference wins and ties keep the earlier entry. Pos is left untouched when
        // nothing qualifies, which is why the caller passes -1. Example: strength 60 against pool
        // strengths 70 (other club), 58 (same club) and 55 gives 10, skipped and 5, so Pos is 2.
        int mindestunterschied = 100;
        int unterschied = 0;
        for (int i = 0; i < refSpieler.Count; i++)
        {
            if (dSpieler.GetVerein() != refSpieler[i].GetVerein())
            {
                unterschied = Mathf.Abs(dSpieler.getStaerke() - refSpieler[i].getStaerke());
                if (unterschied < mindestunterschied)
                {
                    mindestunterschied = unterschied;
                    Pos = i;
                }
            }
        }
        return refSpieler;
    }
    public void SpieleraufTListe(Spieler dSpieler)
    {
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.Torwart)
        {
            TListeTorwart.Add(dSpieler);
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.Innenverteidiger)
        {
            TListeInnenverteidiger.Add(dSpieler);
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenverteidigerLinks)
        {
            TListeAussenverteidigerLinks.Add(dSpieler);
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenverteidigerRechts)
        {
            TListeAussenverteidigerRechts.Add(dSpieler);
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.Mittelfeld)
        {
            TListeMittelfeld.Add(dSpieler);
        }
        if (dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenStuermerRechts || dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.AussenStuermerLinks || dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.HaengendeSpitze || dSpieler.m_HauptPosition == (int)Enums.Spielfeldposition.ZentralerStuermer)
        {
            TListeStuermer.Add(dSpieler);
        }
    }
    public void Ruhestand()
    {
        // AnzahlRuhestand is raised below but not reset here; it must be 0 on entry, as
        // StartTransferPeriode leaves it, because the later loops index the Ruhestand list with
        // it.
        GetWechselVereine(false);
        Verein pVerein = null;
        Spieler pSpieler = null;
        Spieler pSpieler2 = null;
        int zufallZahl = RandN.GetZufall(7);
        for (int i = 0; i < WechselVereine.Count; i++)
        {
            pVerein = WechselVereine[i];
            pVerein.transferinfos.Ruhestand.Clear();
            pVerein.transferinfos.Jugendspieler.Clear();
            for (int i2 = 0; i2 < pVerein.m_mannschaft.m_Kader.Count; i2++)
            {
                pSpieler = pVerein.m_mannschaft.m_Kader[i2];
                // A user's player retires by his own rule (Nutzer.NutzerRuhestandNoetig).
                if (Game.istNutzerSpieler(pSpieler))
                {
                    continue;
                }
                // From 42 a player always retires. From 33 to 41 he retires when GestGesundheit()
                // is 5 or less, or when his age reaches 41 minus (GetZufall(3) + 10 -
                // GestGesundheit() / 10) in integer division; GestGesundheit 80 with a draw of 1
                // gives 41 - 3 = 38.
                if (pSpieler.GetAlter() >= 42)

                {
                    pVerein.transferinfos.AnzahlRuhestand++;
                    pVerein.transferinfos.Ruhestand.Add(pSpieler);
                }
                else if (pSpieler.GetAlter() >= 33)
                {
                    zufallZahl = RandN.GetZufall(3);
                    zufallZahl = zufallZahl + (10 - (pSpieler.GestGesundheit() / 10));
                    if (pSpieler.GestGesundheit() <= 5 || (pSpieler.GetAlter()) >= (41 - zufallZahl))
                    {
                        pVerein.transferinfos.AnzahlRuhestand++;
                        pVerein.transferinfos.Ruhestand.Add(pSpieler);
                    }
                }
            }

        }
        for (int i = 0; i < WechselVereine.Count; i++)
        {
            pVerein = WechselVereine[i];
            pVerein.transferinfos.AnzahlJugendspieler = pVerein.transferinfos.AnzahlRuhestand;
            for (int i2 = 0; i2 < pVerein.transferinfos.AnzahlJugendspieler; i2++)
            {
                pSpieler = pVerein.transferinfos.Ruhestand[i2];
                // The replacement is generated for the club's own nation, found by
                // t_Nation.m_LandID, and this local pNation hides the field of the same name. It
                // copies the retiree's main position, strength and m_Talent, and one is made per
                // retiree.
                Nation pNation = Welt_H.SucheNation(WechselVereine[i].t_Nation.m_LandID);
                var talent = 2;
                var talenttypjugend = 1;//Neue Jugend wie Jugend
                var punkte = 10;
                pSpieler2 = GetRandomSpieler.Get(pNation, pSpieler.m_HauptPosition, pSpieler.getStaerke(), 21, pSpieler.m_Talent, pSpieler.m_Talent, true, punkte, talent, talenttypjugend, false);
                pVerein.transferinfos.Jugendspieler.Add(pSpieler2);
                pVerein.m_mannschaft.SpielerAddieren(pSpieler2);
            }
        }
        // Retirees are taken out of the squads only after every club has received its
        // replacements.
        for (int i = 0; i < WechselVereine.Count; i++)
        {
            pVerein = WechselVereine[i];
            for (int i2 = 0; i2 < pVerein.transferinfos.AnzahlRuhestand; i2++)
            {
                pSpieler = pVerein.transferinfos.Ruhestand[i2];
                pVerein.m_mannschaft.SpielerEntfernen(pSpieler);
            }
        }

    }
    public void AufAbWertung()
    {
        GetWechselVereine(false);
        Verein pVerein = null;
        int zufallZahl = RandN.GetZufall(7);
        for (int i = 0; i < WechselVereine.Count; i++)
        {
            pVerein = WechselVereine[i];
            for (int i2 = 0; i2 < pVerein.m_mannschaft.m_Kader.Count; i2++)
            {
                // AufAbWertung is called on every squad player of every club of the nation.
                pVerein.m_mannschaft.m_Kader[i2].AufAbWertung();
            }
        }
    }
}
