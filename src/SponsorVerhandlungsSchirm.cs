/*
 * Drives the sponsor-contract negotiation screen. It builds five selector fields (term,
 * appointment time, monthly guarantee, signing bonus and social-media follower level), paints the
 * sponsor's offer and the player's counter-offer side by side, and turns selector clicks into
 * changes on the player's own offer contract. InitSelectfelder must run before any paint method,
 * because those methods read the fields it creates, and SynchroSelektfelder seeds the fields from
 * the sponsor's offer. The paint methods recompute bonus amounts and follower counts from the
 * stage numbers stored in each contract. VertragAkzeptieren turns the accepted follower stage into
 * an absolute count before it hands the contract on.
 */
using UnityEngine;
using Enums;

public class SponsorVerhandlungsSchirm : VerhandlungSchirm
{

    /// <summary>
    /// Singleton created on the first GetInstance call.
    /// </summary>
    static SponsorVerhandlungsSchirm instance;

    /// <summary>
    /// Selector for the contract term: index i stands for (i + 1) * 12 of the unit text, which is
    /// the stored term value minus one.
    /// </summary>
    InputSelectfeld laufzeitSelektfeld;
    InputSelectfeld terminzeitSelektfeld;
    /// <summary>
    /// Money field that, unlike the other four, also has a click mode for typing an amount;
    /// hiddenValue holds the typed number.
    /// </summary>
    InputSelectfeld garantieSummeSelektfeld;
    /// <summary>
    /// Signing-bonus selector whose index is the bonus stage: 0 means no bonus, and 1 to 11 mean a
    /// multiple of the monthly guarantee.
    /// </summary>
    InputSelectfeld handgeldSelektfeld;
    /// <summary>
    /// Follower-level selector whose index is the follower stage, with 0 meaning no follower
    /// requirement.
    /// </summary>
    InputSelectfeld socialMediaSelektfeld;

    protected override void InitGrafikElemente()
    {
        Sponsor sponsor = ((Sponsorverhandlung)m_Verhandlung).getSponsor();

        // Looks up the sponsor's crest by its logo file. A result of -1 means no crest matches,
        // and the face graphic then keeps its default.
        int wappenLogoNr = Wappen_Token.instance.GetSponsorWappenNr(sponsor.m_Logodatei );
        if (wappenLogoNr != -1)
        {
            gesicht.quadratischesWappen = false;
            gesicht.m_Wappen = Wappen_Token.instance.sponsor[wappenLogoNr];
        }
    }

    protected override void InitSelectfelder()
    {
        // The offer and demand panels use panel images 3 and 4 and layout slots 22 and 23 of the
        // shared base screen.
        AngebotsBox.m_Bild = guiToken.m_VerhandlungsPanels[3];
        AngebotsBox.m_Pos = VerhandlungSchirm.GetInstance().Positions[22];

        ForderungBox.m_Bild = guiToken.m_VerhandlungsPanels[4];
        ForderungBox.m_Pos = VerhandlungSchirm.GetInstance().Positions[23];

        // Fields are stacked downward from slot 7, one row height apart. Rect is a struct, so each
        // m_Pos assignment copies the current position, and later moves of stufenPos do not shift
        // fields already placed.
        Rect stufenPos = VerhandlungSchirm.GetInstance().Positions[7];
        int labelHeight = (int)stufenPos.height;

        laufzeitSelektfeld = new InputSelectfeld();
        laufzeitSelektfeld.m_Ebene = 1;
        laufzeitSelektfeld.m_Pos = stufenPos;
        laufzeitSelektfeld.m_Typ = InputSelectfeld.SelectfeldTyp.Text;
        laufzeitSelektfeld.m_Fontgr = 18;
        laufzeitSelektfeld.mit_Ueberschrift = false;
        // Moves down one row and keeps the height: setting y shifts the rect, and setting yMax
        // restores the original row height.
        stufenPos.y += labelHeight;
        stufenPos.yMax = stufenPos.y + labelHeight;
        laufzeitSelektfeld.m_TextAnzahl = 5;
        for (int i = 0; i < laufzeitSelektfeld.m_TextAnzahl; i++)
        {
            // Builds the labels 12, 24, 36, 48 and 60 followed by text 342, one for each of
            // indexes 0 to 4.
            laufzeitSelektfeld.m_Text[i] = ((i + 1) * 12) + " " + Sprache.Text(342);
        }


        terminzeitSelektfeld = new InputSelectfeld();
        terminzeitSelektfeld.m_Ebene = 1;
        terminzeitSelektfeld.m_Pos = stufenPos;
        terminzeitSelektfeld.m_Typ = InputSelectfeld.SelectfeldTyp.Text;
        terminzeitSelektfeld.m_Fontgr = 18;
        terminzeitSelektfeld.mit_Ueberschrift = false;
        stufenPos.y += labelHeight;
        stufenPos.yMax = stufenPos.y + labelHeight;
        terminzeitSelektfeld.m_TextAnzahl = 5;
        // The five entries match the stored appointment values 0 to 4, the same mapping the paint
        // methods use.
        terminzeitSelektfeld.m_Text[0] = Sprache.Text(387);
        terminzeitSelektfeld.m_Text[1] = Sprache.Text(388);
        terminzeitSelektfeld.m_Text[2] = Sprache.Text(389);
        terminzeitSelektfeld.m_Text[3] = Sprache.Text(390);
        terminzeitSelektfeld.m_Text[4] = Sprache.Text(391);


        garantieSummeSelektfeld = new InputSelectfeld();
        garantieSummeSelektfeld.m_Ebene = 1;
        garantieSummeSelektfeld.m_Pos = stufenPos;
        garantieSummeSelektfeld.m_Typ = InputSelectfeld.SelectfeldTyp.Geld;
        // Turns off the field's min/max range so that any amount from the contract can be shown.
        // The field's single text entry is set in SynchroSelektfelder.
        garantieSummeSelektfeld.ignoreMinMaxWerte = true;
        garantieSummeSelektfeld.waehrungsZusatz = " €";
        garantieSummeSelektfeld.m_Fontgr = 18;
        garantieSummeSelektfeld.mit_Ueberschrift = false;
        stufenPos.y += labelHeight;
        stufenPos.yMax = stufenPos.y + labelHeight;

        handgeldSelektfeld = new InputSelectfeld();
        handgeldSelektfeld.m_Ebene = 1;
        handgeldSelektfeld.m_Pos = stufenPos;
        handgeldSelektfeld.m_Typ = InputSelectfeld.SelectfeldTyp.Text;
        handgeldSelektfeld.m_Fontgr = 18;
        // The currency suffix is appended to each amount text built in PrepareHandgeldSelektfeld,
        // even though this field is of text type.
        handgeldSelektfeld.waehrungsZusatz = " €";
        handgeldSelektfeld.mit_Ueberschrift = false;
        stufenPos.y += labelHeight;
        stufenPos.yMax = stufenPos.y + labelHeight;
        // The bonus texts are computed here from the sponsor's monthly guarantee as it stands now.
        // UpdateStufenSelektfelder refreshes only the guarantee field, so these texts keep their
        // initial amounts.
        PrepareHandgeldSelektfeld();

        socialMediaSelektfeld = new InputSelectfeld();
        socialMediaSelektfeld.m_Ebene = 1;
        socialMediaSelektfeld.m_Pos = stufenPos;
        socialMediaSelektfeld.m_Typ = InputSelectfeld.SelectfeldTyp.Text;
        socialMediaSelektfeld.m_Fontgr = 18;
        socialMediaSelektfeld.mit_Ueberschrift = false;
        // The follower texts are computed from the player's follower figure as it stands at this
        // point.
        PrepareSocialMediaSelektfeld();

        // Selektfelder mit aktuellen Werten fuellen
        SynchroSelektfelder();
    }

    /// <summary>
    /// Before acceptance, the follower stage of the sponsor's offer becomes a concrete follower
    /// count, so the stored contract carries a number rather than a stage.
    /// </summary>
    protected override void VertragAkzeptieren()
    {
        Vertrag vertrag = m_Verhandlung.getVertragspartnerAngebotsVertrag();

        // The cast applies to m_FollowerTSD before the multiplication, so fractional thousands are
        // dropped: 2.7 becomes 2 and then 2000. Any value under one thousand is raised to 1000, so
        // stages 1 to 6 never give zero.
        int minFollowerZahl = (int)m_Nutzer.m_NutzerSpieler.m_FollowerTSD * 1000;
        if (minFollowerZahl < 1000)
            minFollowerZahl = 1000;

        int followerZahlBei100Prozent = 0;
        // The stage multipliers are 0, 0.5, 1, 2, 4, 8 and 10. For example, a base of 3000 at
        // stage 4 gives 12000. Stages outside 0 to 6 leave the count at 0.
        switch (vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe))
        {
            case 0: followerZahlBei100Prozent = 0; break;
            case 1: followerZahlBei100Prozent = minFollowerZahl / 2; break;
            case 2: followerZahlBei100Prozent = minFollowerZahl; break;
            case 3: followerZahlBei100Prozent = minFollowerZahl * 2; break;
            case 4: followerZahlBei100Prozent = minFollowerZahl * 4; break;
            case 5: followerZahlBei100Prozent = minFollowerZahl * 8; break;
            case 6: followerZahlBei100Prozent = minFollowerZahl * 10; break;
        }

        vertrag.setWert(VertragsWert.VertragsWertTyp.followerAnzahl, followerZahlBei100Prozent);

        // The follower count is set on the contract before the contract is stored as the user's
        // sponsor contract and before the base acceptance step runs.
        m_Nutzer.m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.sponsorvertrag, (Sponsorvertrag)vertrag, false);
        base.VertragAkzeptieren();
    }

    /// <summary>
    /// Returns the single instance and creates it on the first call.
    /// </summary>
    public static SponsorVerhandlungsSchirm GetInstance()
    {
        if (instance == null)
        {
            instance = new SponsorVerhandlungsSchirm();
        }

        // The base screen's GetInstance is called only for its effect; its result is discarded
        // here, and this class reads the base screen's Positions table through that same accessor.
        VerhandlungSchirm.GetInstance();

        return instance;
    }


    /// <summary>
    /// Paints the sponsor's current offer. The base draws the frame with the small-label flag
    /// forced to true; then caption rows appear on the left and their values right-aligned on the
    /// same rows.
    /// </summary>
    protected override void PaintAngebotText(bool kleinesLabel = false, bool kleineSchrift = false, string zusatzText = "")
    {
        base.PaintAngebotText(true, false, zusatzText);

        Rect textPos = VerhandlungSchirm.GetInstance().Positions[19];
        int labelHeight = (int)textPos.height;

        Label[] bezeichnungLabels = new Label[6];
        Label[] wertLabels = new Label[6];

        // A caption and its value share the same rect, so the left- and right-aligned texts sit on
        // one line. Six rows are laid out downward from slot 19.
        for (int i = 0; i < 6; i++)
        {
            bezeichnungLabels[i] = new Label();
            bezeichnungLabels[i].m_Farbe = Enums.Farbe.schwarz;
            bezeichnungLabels[i].m_Alligment = TextAnchor.UpperLeft;
            bezeichnungLabels[i].m_Fontgr = 20;
            bezeichnungLabels[i].m_Pos = textPos;

            wertLabels[i] = new Label();
            wertLabels[i].m_Farbe = Enums.Farbe.schwarz;
            wertLabels[i].m_Alligment = TextAnchor.UpperRight;
            wertLabels[i].m_Fontgr = 20;
            wertLabels[i].m_Pos = textPos;

            textPos.y += labelHeight;
            textPos.yMax = textPos.y + labelHeight;
        }

        bezeichnungLabels[0].m_Text = Sprache.Text(340) + ":";
        bezeichnungLabels[1].m_Text += Sprache.Text(1767) + ":";
        bezeichnungLabels[2].m_Text += Sprache.Text(1768) + ":";
        bezeichnungLabels[3].m_Text += Sprache.Text(1769) + ":";
        bezeichnungLabels[4].m_Text += Sprache.Text(1771) + ":";

        for (int i = 0; i < 6; i++)
        {
            bezeichnungLabels[i].Paint();
        }

        Sponsorvertrag vertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        // The stored term counts in units of 12, so a value of 3 prints as 36 followed by text
        // 342.
        int laufzeit = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) *12;
        wertLabels[0].m_Text = laufzeit + " " + Sprache.Text(342);

        // Appointment values 0 to 4 map to texts 387 to 391; any other value leaves the row blank.
        int termin = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine);
        switch (termin)
        {
            case 0: wertLabels[1].m_Text = Sprache.Text(387); break;
            case 1: wertLabels[1].m_Text = Sprache.Text(388); break;
            case 2: wertLabels[1].m_Text = Sprache.Text(389); break;
            case 3: wertLabels[1].m_Text = Sprache.Text(390); break;
            case 4: wertLabels[1].m_Text = Sprache.Text(391); break;
        }

        // The currency suffix is read from the guarantee selector, so InitSelectfelder must have
        // run before painting.
        wertLabels[2].m_Text = HF.FormatGTZ(vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

        int garantieSumme = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        int hgStufe = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        // The bonus is recomputed from the stage and the monthly guarantee rather than read from
        // the contract. Stages 1 to 10 multiply the guarantee by stage + 2, and stage 11 by 24.
        // For example, a guarantee of 5000 at stage 4 gives 30000. Stage 0 shows text 1772, and
        // stages above 11 show the plain guarantee.
        int handgeld = garantieSumme;
        switch (hgStufe)
        {
            case 0: handgeld = 0; break;
            case 1: handgeld *= 3; break;
            case 2: handgeld *= 4; break;
            case 3: handgeld *= 5; break;
            case 4: handgeld *= 6; break;
            case 5: handgeld *= 7; break;
            case 6: handgeld *= 8; break;
            case 7: handgeld *= 9; break;
            case 8: handgeld *= 10; break;
            case 9: handgeld *= 11; break;
            case 10: handgeld *= 12; break;
            case 11: handgeld *= 24; break;
        }
        if (hgStufe == 0)
        {
            wertLabels[3].m_Text = Sprache.Text(1772);
        }
        else
        {
            wertLabels[3].m_Text = HF.FormatGTZ(handgeld, 0, false) + garantieSummeSelektfeld.waehrungsZusatz;
        }

        int followerStufe = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe);
        // Uses the same follower derivation as VertragAkzeptieren: truncated thousands times 1000,
        // at least 1000, scaled by the stage. Stage 0 gives 0, which shows text 1773 instead of a
        // number.
        int minFollowerZahl = (int)m_Nutzer.m_NutzerSpieler.m_FollowerTSD * 1000;
        if (minFollowerZahl < 1000)
            minFollowerZahl = 1000;

        switch (followerStufe)
        {
            case 0: minFollowerZahl = 0; break;
            case 1: minFollowerZahl /= 2; break;
            case 2: minFollowerZahl *= 1; break;
            case 3: minFollowerZahl *= 2; break;
            case 4: minFollowerZahl *= 4; break;
            case 5: minFollowerZahl *= 8; break;
            case 6: minFollowerZahl *= 10; break;
        }

        string followerZahl = HF.FormatGTZ(minFollowerZahl, 0, false);
        if (minFollowerZahl == 0)
        {
            wertLabels[4].m_Text = Sprache.Text(1773);
        }
        else
        {
            wertLabels[4].m_Text = followerZahl + " " + Sprache.Text(184);
        }

        // paint wertlabels
        for (int i = 0; i < 6; i++)
        {
            wertLabels[i].Paint();
        }

    }

    protected override void PaintForderungsText(bool klein = false)
    {
        // Paints the player's own counter-offer in slot 20, with the same row layout and captions
        // as the offer column.
        base.PaintForderungsText(true);

        Label[] bezeichnungLabels = new Label[6];
        Label[] wertLabels = new Label[6];

        Rect textPos = VerhandlungSchirm.GetInstance().Positions[20];
        int labelHeight = (int)textPos.height;

        for (int i = 0; i < 6; i++)
        {
            bezeichnungLabels[i] = new Label();
            bezeichnungLabels[i].m_Farbe = Enums.Farbe.schwarz;
            bezeichnungLabels[i].m_Alligment = TextAnchor.UpperLeft;
            bezeichnungLabels[i].m_Fontgr = 20;
            bezeichnungLabels[i].m_Pos = textPos;

            wertLabels[i] = new Label();
            wertLabels[i].m_Farbe = Enums.Farbe.schwarz;
            wertLabels[i].m_Alligment = TextAnchor.UpperRight;
            wertLabels[i].m_Fontgr = 20;
            wertLabels[i].m_Pos = textPos;

            textPos.y += labelHeight;
            textPos.yMax = textPos.y + labelHeight;
        }

        bezeichnungLabels[0].m_Text = Sprache.Text(340) + ":";
        bezeichnungLabels[1].m_Text = Sprache.Text(1767) + ":";
        bezeichnungLabels[2].m_Text = Sprache.Text(1768) + ":";
        bezeichnungLabels[3].m_Text = Sprache.Text(1769) + ":";
        bezeichnungLabels[4].m_Text = Sprache.Text(1771) + ":";

        for (int i = 0; i < 6; i++)
        {
            bezeichnungLabels[i].Paint();
        }

        // Values are painted only when the negotiation status is not 0; with status 0, only the
        // captions appear.
        int status = (int)m_Verhandlung.getStatus();
        if (status != 0)
        {
            Sponsorvertrag vertrag = (Sponsorvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

            // Uses the same derivations as PaintAngebotText, applied to the player's own offer
            // contract.
            int laufzeit = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
            wertLabels[0].m_Text = laufzeit + " " + Sprache.Text(342);

            int termin = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine);
            switch (termin)
            {
                case 0: wertLabels[1].m_Text = Sprache.Text(387); break;
                case 1: wertLabels[1].m_Text = Sprache.Text(388); break;
                case 2: wertLabels[1].m_Text = Sprache.Text(389); break;
                case 3: wertLabels[1].m_Text = Sprache.Text(390); break;
                case 4: wertLabels[1].m_Text = Sprache.Text(391); break;
            }


            wertLabels[2].m_Text += HF.FormatGTZ(vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

            // The bonus shown is recomputed from the own contract's stage and monthly guarantee
            // with the 3 to 12 and 24 multiplier table, not taken from its stored bonus field.
            int garantieSumme = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
            int handgeld1 = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
            int hgStufe = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
            int test_handgeldBerechnet = garantieSumme;
            switch (hgStufe)
            {
                case 0: test_handgeldBerechnet = 0; break;
                case 1: test_handgeldBerechnet *= 3; break;
                case 2: test_handgeldBerechnet *= 4; break;
                case 3: test_handgeldBerechnet *= 5; break;
                case 4: test_handgeldBerechnet *= 6; break;
                case 5: test_handgeldBerechnet *= 7; break;
                case 6: test_handgeldBerechnet *= 8; break;
                case 7: test_handgeldBerechnet *= 9; break;
                case 8: test_handgeldBerechnet *= 10; break;
                case 9: test_handgeldBerechnet *= 11; break;
                case 10: test_handgeldBerechnet *= 12; break;
                case 11: test_handgeldBerechnet *= 24; break;
            }
            if (hgStufe == 0)
            {
                wertLabels[3].m_Text += Sprache.Text(1772);
            }
            else
            {
                wertLabels[3].m_Text += HF.FormatGTZ(test_handgeldBerechnet, 0, false) + handgeldSelektfeld.waehrungsZusatz;
            }

            int followerStufe = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe);
            int minFollowerZahl = (int)m_Nutzer.m_NutzerSpieler.m_FollowerTSD * 1000;
            if (minFollowerZahl < 1000)
                minFollowerZahl = 1000;

            switch (followerStufe)
            {
                case 0: minFollowerZahl = 0; break;
                case 1: minFollowerZahl /= 2; break;
                case 2: minFollowerZahl *= 1; break;
                case 3: minFollowerZahl *= 2; break;
                case 4: minFollowerZahl *= 4; break;
                case 5: minFollowerZahl *= 8; break;
                case 6: minFollowerZahl *= 10; break;
            }

            string followerZahl = HF.FormatGTZ(minFollowerZahl, 0, false);
            if (minFollowerZahl == 0)
            {
                wertLabels[4].m_Text = Sprache.Text(1773);
            }
            else
            {
                wertLabels[4].m_Text = followerZahl + " " + Sprache.Text(184);
            }

            // paint wertlabels
            for (int i = 0; i < 6; i++)
            {
                wertLabels[i].Paint();
            }
        }
    }

    /// <summary>
    /// Runs on each paint pass: it draws the five selectors and applies their results to the
    /// player's own offer. Step fields report -1 or 1 through rueckgabe, which is set to 0 before
    /// the term, appointment, guarantee and bonus fields.
    /// </summary>
    protected override void PaintForderungsSelectfelder()
    {
        bool stufenWerteChanged = false;

        // Reloads the guarantee field's value and hiddenValue from the own contract first, so the
        // comparison after painting reacts only to a change made during this pass.
        updateKlickFeldWert();

        Sponsorvertrag ownVertrag = (Sponsorvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        int rueckgabe = 0;
        // Term and appointment move by one stage per click through increaseWert and decreaseWert.
        laufzeitSelektfeld.PaintSync(ref rueckgabe);
        switch (rueckgabe)
        {
            case -1:
                ownVertrag.decreaseWert(VertragsWert.VertragsWertTyp.laufzeit);
                break;
            case 1:
                ownVertrag.increaseWert(VertragsWert.VertragsWertTyp.laufzeit);
                break;
        }
        rueckgabe = 0;
        terminzeitSelektfeld.PaintSync(ref rueckgabe);
        switch (rueckgabe)
        {
            case -1:
                ownVertrag.decreaseWert(VertragsWert.VertragsWertTyp.zeitFuerTermine);
                break;
            case 1:
                ownVertrag.increaseWert(VertragsWert.VertragsWertTyp.zeitFuerTermine);
                break;
        }

        bool confirmInput = false;
        int test1 = 0;

        rueckgabe = 0;
        // The return value, confirmInput and rueckgabe drive three separate steps below. A step
        // press changes the amount by one step, confirmInput enters typing mode, and a return of
        // -999 closes typing mode.
        test1 = garantieSummeSelektfeld.PaintKlickbar(ref confirmInput, ref rueckgabe);
        switch (rueckgabe)
        {
            case 1:
                ownVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                // Marks that the guarantee text must be rebuilt at the end of this pass.
                stufenWerteChanged = true;
                break;
            case -1:
                ownVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                stufenWerteChanged = true;
                break;
        }

        if (confirmInput)
            activateKlickFeld(garantieSummeSelektfeld);

        // If no step was pressed and the typed amount differs from the contract, the amount is
        // written straight into the own offer.
        if (rueckgabe == 0 && garantieSummeSelektfeld.hiddenValue != ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme))
        {
            ownVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSummeSelektfeld.hiddenValue);
        }

        // A result of -999 ends typing mode, which commits hiddenValue and refreshes the field
        // text.
        if (test1 == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        }

        rueckgabe = 0;
        handgeldSelektfeld.PaintSync(ref rueckgabe);
        int handgeldStufe;
        Sponsorvertrag opponentVertrag;
        // A change to the bonus stage also stores an absolute bonus amount in the own offer: the
        // sponsor's monthly guarantee times the new stage's multiplier. For example, a sponsor
        // guarantee of 4000 with the stage raised to 11 stores 96000; stage 0 stores 0.
        switch (rueckgabe)
        {
            case -1:
                opponentVertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
                ownVertrag.decreaseWert(VertragsWert.VertragsWertTyp.handgeldStufe);
                int handgeld = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
                handgeldStufe = ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
                int tempGarantie = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                switch (handgeldStufe)
                {
                    case 0: tempGarantie = 0; break;
                    case 1: tempGarantie *= 3; break;
                    case 2: tempGarantie *= 4; break;
                    case 3: tempGarantie *= 5; break;
                    case 4: tempGarantie *= 6; break;
                    case 5: tempGarantie *= 7; break;
                    case 6: tempGarantie *= 8; break;
                    case 7: tempGarantie *= 9; break;
                    case 8: tempGarantie *= 10; break;
                    case 9: tempGarantie *= 11; break;
                    case 10: tempGarantie *= 12; break;
                    case 11: tempGarantie *= 24; break;
                }
                ownVertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, tempGarantie);
                break;
            case 1:
                opponentVertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
                ownVertrag.increaseWert(VertragsWert.VertragsWertTyp.handgeldStufe);
                int handgeld1 = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
                handgeldStufe = ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
                int tempGarantie1 = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                switch (handgeldStufe)
                {
                    case 0: tempGarantie1 = 0; break;
                    case 1: tempGarantie1 *= 3; break;
                    case 2: tempGarantie1 *= 4; break;
                    case 3: tempGarantie1 *= 5; break;
                    case 4: tempGarantie1 *= 6; break;
                    case 5: tempGarantie1 *= 7; break;
                    case 6: tempGarantie1 *= 8; break;
                    case 7: tempGarantie1 *= 9; break;
                    case 8: tempGarantie1 *= 10; break;
                    case 9: tempGarantie1 *= 11; break;
                    case 10: tempGarantie1 *= 12; break;
                    case 11: tempGarantie1 *= 24; break;
                }
                ownVertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, tempGarantie1);
                break;
        }

        // The follower field stores both the new stage and the matching absolute count in the own
        // offer. The count comes from the player's follower figure with a floor of 1000, so 1000
        // at stage 1 stores 500.
        socialMediaSelektfeld.PaintSync(ref rueckgabe);
        int minFollowerZahl;
        switch (rueckgabe)
        {
            case -1:
                Sponsorvertrag opponentVertrag2 = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
                ownVertrag.decreaseWert(VertragsWert.VertragsWertTyp.followerStufe);
                int followerStufe = ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe);
                minFollowerZahl = (int)m_Nutzer.m_NutzerSpieler.m_FollowerTSD * 1000;
                if (minFollowerZahl < 1000) minFollowerZahl = 1000;
                switch (followerStufe)
                {
                    case 0: minFollowerZahl = 0; break;
                    case 1: minFollowerZahl /= 2; break;
                    case 2: minFollowerZahl *= 1; break;
                    case 3: minFollowerZahl *= 2; break;
                    case 4: minFollowerZahl *= 4; break;
                    case 5: minFollowerZahl *= 8; break;
                    case 6: minFollowerZahl *= 10; break;
                }
                ownVertrag.setWert(VertragsWert.VertragsWertTyp.followerAnzahl, minFollowerZahl);
                break;
            case 1:
                Sponsorvertrag opponentVertrag1 = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
                ownVertrag.increaseWert(VertragsWert.VertragsWertTyp.followerStufe);
                int followerStufe1 = ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe);
                int minFollowerZahl1 = (int)m_Nutzer.m_NutzerSpieler.m_FollowerTSD * 1000;
                if (minFollowerZahl1 < 1000) minFollowerZahl1 = 1000;
                switch (followerStufe1)
                {
                    case 0: minFollowerZahl1 = 0; break;
                    case 1: minFollowerZahl1 /= 2; break;
                    case 2: minFollowerZahl1 *= 1; break;
                    case 3: minFollowerZahl1 *= 2; break;
                    case 4: minFollowerZahl1 *= 4; break;
                    case 5: minFollowerZahl1 *= 8; break;
                    case 6: minFollowerZahl1 *= 10; break;
                }
                ownVertrag.setWert(VertragsWert.VertragsWertTyp.followerAnzahl, minFollowerZahl1);
                break;
        }

        // The guarantee text is rebuilt only after a step press, because typed amounts update the
        // text in the click-mode helpers.
        if (stufenWerteChanged)
        {
            UpdateStufenSelektfelder();
        }
    }

    /// <summary>
    /// Leaving the screen switches the office view back to the sponsor offer list.
    /// </summary>
    public override void SchirmZuruecksetzen()
    {
        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.SponsorAngebote;
    }

    /// <summary>
    /// Seeds the selectors from the sponsor's offer, so the player's editing starts from the
    /// sponsor's terms.
    /// </summary>
    public override void SynchroSelektfelder()
    {
        Sponsorvertrag opponentVertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        // The stored term starts at 1 and the selector index at 0, so a term of 2 selects the 24
        // entry.
        laufzeitSelektfeld.m_Wert = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) - 1;
        terminzeitSelektfeld.m_Wert = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine);
        handgeldSelektfeld.m_Wert = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        socialMediaSelektfeld.m_Wert = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe);

        // The guarantee field shows one formatted amount rather than a list of choices.
        garantieSummeSelektfeld.m_TextAnzahl = 1;
        garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

    }

    // private

    private void UpdateStufenSelektfelder()
    {
        // Shows the own offer's monthly guarantee as the guarantee field's single text entry.
        Sponsorvertrag myVertrag = (Sponsorvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        garantieSummeSelektfeld.m_TextAnzahl = 1;
        garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(myVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;
    }

    /// <summary>
    /// Loads the sponsor's monthly guarantee into the guarantee field's value and hiddenValue; it
    /// is the counterpart of updateKlickFeldWert for the other contract.
    /// </summary>
    private void updateKlickSelektfeldWerte()
    {
        Sponsorvertrag opponentVertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        garantieSummeSelektfeld.m_intWert = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        garantieSummeSelektfeld.hiddenValue = opponentVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);

    }

    /// <summary>
    /// Loads the own offer's monthly guarantee into the guarantee field's value and hiddenValue.
    /// </summary>
    private void updateKlickFeldWert()
    {
        Sponsorvertrag ownVertrag = (Sponsorvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        garantieSummeSelektfeld.m_intWert = ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        garantieSummeSelektfeld.hiddenValue = ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
    }



    /// <summary>
    /// Switches a field into typing mode. When ResetKlickmodus on the guarantee field returns true,
    /// its pending hiddenValue is first committed to the own offer and its text refreshed.
    /// </summary>
    private void activateKlickFeld(InputSelectfeld chosenFeld)
    {
        Sponsorvertrag ownVertrag = (Sponsorvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        if (garantieSummeSelektfeld.ResetKlickmodus())
        {
            ownVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSummeSelektfeld.hiddenValue);
            garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

        }

        // After the field enters the mode, it is reloaded from the contract, so typing starts from
        // the stored amount.
        chosenFeld.EnterKlickmodus();
        updateKlickFeldWert();

    }


    /// <summary>
    /// Ends typing for the given contract value type. Only the monthly guarantee commits
    /// hiddenValue; any other type just reloads the guarantee field.
    /// </summary>
    private void deactivateKlickfeld(VertragsWert.VertragsWertTyp chosenType)
    {
        Sponsorvertrag ownVertrag = (Sponsorvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        if (chosenType == VertragsWert.VertragsWertTyp.monatlicheGSumme)
        {
            ownVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSummeSelektfeld.hiddenValue);
            garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(ownVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

        }

        updateKlickFeldWert();
    }

    /// <summary>
    /// Builds twelve bonus texts from the sponsor's monthly guarantee. Index 0 is text 1772,
    /// indexes 1 to 10 are the guarantee times 3 to 12, and index 11 is the guarantee times 24,
    /// matching the stage multipliers used when painting. For example, a guarantee of 2000 gives
    /// 6000 at index 1 and 48000 at index 11.
    /// </summary>
    private void PrepareHandgeldSelektfeld()
    {
        Sponsorvertrag vertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        handgeldSelektfeld.m_TextAnzahl = 12;
        handgeldSelektfeld.m_Text[0] = Sprache.Text(1772);
        int referenzZahl = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        for (int i = 1; i < 11; i++)
        {
            handgeldSelektfeld.m_Text[i] = HF.FormatGTZ(referenzZahl * (i + 2), 0, false) + handgeldSelektfeld.waehrungsZusatz;
        }
        handgeldSelektfeld.m_Text[11] = HF.FormatGTZ(referenzZahl * 24, 0, false) + handgeldSelektfeld.waehrungsZusatz;
    }

    /// <summary>
    /// Builds seven follower texts. Index 0 is text 1773, and indexes 1 to 6 are the player's base
    /// follower count times 0.5, 1, 2, 4, 8 and 10, matching the stage table in the other methods.
    /// For example, 4.9 thousand truncates to 4000, which gives 2000 up to 40000.
    /// </summary>
    private void PrepareSocialMediaSelektfeld()
    {
        Sponsorvertrag vertrag = (Sponsorvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        socialMediaSelektfeld.m_TextAnzahl = 7;
        socialMediaSelektfeld.m_Text[0] = Sprache.Text(1773);
        int minFollowerZahl = (int)m_Nutzer.m_NutzerSpieler.m_FollowerTSD * 1000;
        if (minFollowerZahl < 1000) minFollowerZahl = 1000;
        // Integer division halves the base, so 1000 gives 500.
        int followerZahl = minFollowerZahl / 2;
        string tempText = HF.FormatGTZ(followerZahl, 0, false);
        socialMediaSelektfeld.m_Text[1] = tempText + " " + Sprache.Text(184);
        followerZahl = minFollowerZahl;
        tempText = HF.FormatGTZ(followerZahl, 0, false);
        socialMediaSelektfeld.m_Text[2] = tempText + " " + Sprache.Text(184);
        followerZahl = minFollowerZahl * 2;
        tempText = HF.FormatGTZ(followerZahl, 0, false);
        socialMediaSelektfeld.m_Text[3] = tempText + " " + Sprache.Text(184);
        followerZahl = minFollowerZahl * 4;
        tempText = HF.FormatGTZ(followerZahl, 0, false);
        socialMediaSelektfeld.m_Text[4] = tempText + " " + Sprache.Text(184);
        followerZahl = minFollowerZahl * 8;
        tempText = HF.FormatGTZ(followerZahl, 0, false);
        socialMediaSelektfeld.m_Text[5] = tempText + " " + Sprache.Text(184);
        followerZahl = minFollowerZahl * 10;
        tempText = HF.FormatGTZ(followerZahl, 0, false);
        socialMediaSelektfeld.m_Text[6] = tempText + " " + Sprache.Text(184);

    }

    /// <summary>
    /// Reads the sponsor contract through the negotiation; casting m_Verhandlung to
    /// Sponsorverhandlung throws if it holds another negotiation type.
    /// </summary>
    public Sponsorvertrag getSponsorvertrag()
    {
        return ((Sponsorverhandlung)m_Verhandlung).getSponsorvertrag();
    }
}
