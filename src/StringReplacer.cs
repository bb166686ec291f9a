/*
 * Fills placeholder keywords in a text with values from the current player: coach name, club,
 * stadium, partner, sponsor, company, next club and first enemy. Each keyword is checked and
 * replaced on its own, in every occurrence; when the needed data is missing, the keyword stays in
 * the text. Underscores are turned into apostrophes last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class StringReplacer
{
    public static string replaceKeywords(string ausgangsString)
    {
        string ergebnis = ausgangsString;
        Nutzer nutzer = Game.getcurrentPlayer();

        //Trainername
        if (ergebnis.Contains("TRAINERNAME"))
        {
            // Fallback text, kept when selectedTrainer is outside 0 to 3 or the chosen nation or
            // team is null.
            string TN = Sprache.Text(133);
            Nation nation = Welt_H.SucheNation(nutzer.m_NationID);

            // 0 takes the co-trainer of the player's club, 1 of the national team, 2 of the U21
            // and 3 of the U19 team.
            switch (nutzer.m_Sympathie.selectedTrainer)
            {
                case 0:
                    TN = nutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername();
                    break;

                case 1:
                    if (nation != null && nation.m_Nationalteam != null)
                        TN = nation.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainername();
                    break;

                case 2:
                    if (nation != null && nation.m_NationalteamU21 != null)
                        TN = nation.m_NationalteamU21.m_mannschaft.m_coTrainer.getTrainername();
                    break;

                case 3:
                    if (nation != null && nation.m_NationalteamU19 != null)
                        TN = nation.m_NationalteamU19.m_mannschaft.m_coTrainer.getTrainername();
                    break;

                default:
                    break;
            }
            ergebnis = ergebnis.Replace("TRAINERNAME", TN);
        }

        //Aktueller Verein
        if (ergebnis.Contains("JETZTVEREIN"))
        {
            ergebnis = ergebnis.Replace("JETZTVEREIN", nutzer.m_SpielVerein.m_Name);
        }

        //Stadionname
        if (ergebnis.Contains("STADIONNAME"))
        {
            ergebnis = ergebnis.Replace("STADIONNAME", nutzer.m_SpielVerein.m_Stadion.m_Name);
        }

        //Name der Partnerin
        if (ergebnis.Contains("FREUNDINNAME") && nutzer.privatLeben.LP_verheiratet > 0)
        {
            string text = nutzer.privatLeben.LP_Name;
            ergebnis = ergebnis.Replace("FREUNDINNAME", text);
        }

        //Sponsorname
        if (ergebnis.Contains("SPONSORNAME"))
        {
            // Only the first sponsor contract is used; without one, the keyword remains.
            Sponsorvertrag sponsor = (Sponsorvertrag)nutzer.m_Verhandlungen.getFirstSponsorvertrag();

            if (sponsor != null)
                ergebnis = ergebnis.Replace("SPONSORNAME", sponsor.m_Sponsor.m_Name);
        }

        //Unternehmensname
        if (ergebnis.Contains("UNTERNEHMENSNAME"))
        {
            Unternehmen unternehmen = (Unternehmen)nutzer.finanzen.getErstesUnternehmen();

            if (unternehmen != null)
                ergebnis = ergebnis.Replace("UNTERNEHMENSNAME", unternehmen.m_firmenname);
        }

        //Vereinsname
        if (ergebnis.Contains("WECHSELVEREIN"))
        {
            // Uses the contract of type nextVereinsvertrag and inserts the name of its club.
            Vereinsvertrag vertrag = (Vereinsvertrag)nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.nextVereinsvertrag);

            if (vertrag != null)
                ergebnis = ergebnis.Replace("WECHSELVEREIN", vertrag.m_Verein.m_Name);
        }

        //Feindesname
        if (ergebnis.Contains("FEINDNAME"))
        {
            List<Spieler> feindesliste = nutzer.m_Sympathie.getAlleFeinde();

            // Only the first enemy in the list is named.
            if (feindesliste.Count > 0)
                ergebnis = ergebnis.Replace("FEINDNAME", feindesliste[0].m_Name);
        }

        //Apostroph
        if (ergebnis.Contains("_"))
        {
            // Runs after all insertions, so underscores in inserted names also become apostrophes.
            ergebnis = ergebnis.Replace("_", "'");
        }

        return ergebnis;

    }
}
