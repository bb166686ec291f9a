/*
 * Runs a negotiation screen for an Ehevertrag with three terms: socialMediaUnterstuetz,
 * unterhaltMonat and ausgleichRegelung. InitSelectfelder stacks one selection field per term. The
 * paint overrides show the partner's offer and the player's own offer as rows of captions and
 * values, and PaintForderungsSelectfelder writes the player's edits straight into the own offer
 * contract of m_Verhandlung. The two percent fields keep a hiddenValue and a click mode. Both are
 * reloaded from the own contract at the start of every paint and written back when a field is left
 * or another field is chosen. Accepting stores the partner's offer as the user's ehevertrag, and
 * GetInstance hands out one lazily built screen.
 */
#pragma warning disable 0414, 0219

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;

#pragma warning restore 0414

public class EheVerhandlungsSchirm : VerhandlungSchirm {
    //SINGLETON
    private static EheVerhandlungsSchirm instance;

    //-------Selektfelder
    private InputSelectfeld socialMediaSelektfeld;
    /// <summary>
    /// Both percent fields take whole steps and show "%" as a suffix. In click mode they hold the
    /// edited value in hiddenValue until it is committed to the own contract.
    /// </summary>
    private InputSelectfeld unterhaltSelektfeld;
    private InputSelectfeld ausgleichSelektfeld;
    //-------Selektfelder

    protected override void InitGesicht() {
        gesicht = new Stimmungsgesicht(2);
        gesicht.m_Typ = (short)Stimmungsgesicht.MimikTypen.FamilieBeraterGesicht;
    }

    protected override void InitSelectfelder() {
        // The offer and demand boxes take their images and rects from fixed slots of the base
        // screen's tables, so indices 3 and 4 of m_VerhandlungsPanels and 22 and 23 of Positions
        // must exist there.
        AngebotsBox.m_Bild = guiToken.m_VerhandlungsPanels[3];
        AngebotsBox.m_Pos = VerhandlungSchirm.GetInstance().Positions[22];

        ForderungBox.m_Bild = guiToken.m_VerhandlungsPanels[4];
        ForderungBox.m_Pos = VerhandlungSchirm.GetInstance().Positions[23];

        // Rows are stacked from the Positions[7] rect, each one row height lower. With y 100 and
        // height 30, social media sits at 100, maintenance at 130 and settlement at 160.
        Rect iniPos = VerhandlungSchirm.GetInstance().Positions[7];
        int y_versatz = (int)iniPos.height;

        socialMediaSelektfeld = new InputSelectfeld();
        socialMediaSelektfeld.m_Ebene = 1;
        socialMediaSelektfeld.m_Pos = iniPos;
        socialMediaSelektfeld.m_Typ = (short)(InputSelectfeld.Enumtyp.CustomEnum);
        socialMediaSelektfeld.m_Fontgr = 18;
        socialMediaSelektfeld.mit_Ueberschrift = false;
        // Setting yMax right after moving y keeps the shifted rect exactly one row high.
        iniPos.y += y_versatz;
        iniPos.yMax = iniPos.y + y_versatz;
        socialMediaSelektfeld.m_TextAnzahl = 5;
        // Option k is the label for socialMediaUnterstuetz index k, the same mapping the paint
        // methods use in their switch statements.
        socialMediaSelektfeld.m_Text[0] = Sprache.Text(67);
        socialMediaSelektfeld.m_Text[1] = Sprache.Text(259);
        socialMediaSelektfeld.m_Text[2] = Sprache.Text(260);
        socialMediaSelektfeld.m_Text[3] = Sprache.Text(390);
        socialMediaSelektfeld.m_Text[4] = Sprache.Text(391);
        socialMediaSelektfeld.m_Text[5] = Sprache.Text(1763);

        unterhaltSelektfeld = new InputSelectfeld();
        unterhaltSelektfeld.m_Ebene = 1;
        unterhaltSelektfeld.m_Pos = iniPos;
        // The field gets bounds 0 and 50 with ignoreMinMaxWerte false, while the stored value
        // itself is changed only through the contract's step and set methods below.
        unterhaltSelektfeld.m_Typ = (short)(InputSelectfeld.Enumtyp.GanzeStufenzahl);
        unterhaltSelektfeld.m_MinWert = 0;
        unterhaltSelektfeld.m_MaxWert = 50;
        unterhaltSelektfeld.ignoreMinMaxWerte = false;
        unterhaltSelektfeld.m_Fontgr = 18;
        unterhaltSelektfeld.mit_Ueberschrift = false;
        unterhaltSelektfeld.waehrungsZusatz = "%";
        iniPos.y += y_versatz;
        iniPos.yMax = iniPos.y + y_versatz;
        // The settlement field repeats the maintenance setup one row lower.
        ausgleichSelektfeld = new InputSelectfeld();
        ausgleichSelektfeld.m_Ebene = 1;
        ausgleichSelektfeld.m_Pos = iniPos;
        ausgleichSelektfeld.m_Typ = (short)(InputSelectfeld.Enumtyp.GanzeStufenzahl);
        ausgleichSelektfeld.m_MinWert = 0;
        ausgleichSelektfeld.m_MaxWert = 50;
        ausgleichSelektfeld.ignoreMinMaxWerte = false;
        ausgleichSelektfeld.m_Fontgr = 18;
        ausgleichSelektfeld.mit_Ueberschrift = false;
        ausgleichSelektfeld.waehrungsZusatz = "%";
        iniPos.y += y_versatz;

        // The fields start out showing the partner's settlement and maintenance texts and the
        // player's own social media value.
        SynchroSelektfelder();
    }

    protected override void VertragAkzeptieren() {
        // What gets accepted is the partner's current offer, not the player's own draft. It is
        // stored as the user's ehevertrag before the base acceptance runs, and the cast throws if
        // that contract is not an Ehevertrag.
        Vertrag vertrag = m_Verhandlung.getVertragspartnerAngebotsVertrag();

        m_Nutzer.m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.ehevertrag, (Ehevertrag)vertrag, false);

        base.VertragAkzeptieren();
    }

    public static EheVerhandlungsSchirm GetInstance() {
        // The instance is created and registered with CheckInEvents only on the first call, so the
        // events are checked in once for the shared instance.
        if(instance == null) {
            instance = new EheVerhandlungsSchirm();
            instance.CheckInEvents();
        }

        // The base screen's GetInstance is called on every request, because the layout code here
        // reads that instance's Positions table; its return value is not kept.
        VerhandlungSchirm.GetInstance();
        return instance;
    }

    protected override void PaintAngebotText(bool kleinesLabel = false, bool kleineSchrift = false, string zusatzText = "") {
        // The caller's size flags are replaced. The base text is always painted with a small label
        // and normal font, and only zusatzText is passed through.
        base.PaintAngebotText(true, false, zusatzText);
        // There are three rows starting at Positions[19]. Caption and value of a row share one
        // rect, with the caption anchored left and the value right, so both appear on the same
        // line.
        Rect currPos = VerhandlungSchirm.GetInstance().Positions[19];
        int y_versatz = (int)(currPos.height);

        Label[] labels = new Label[3];
        Label[] zahlWerte = new Label[3];

        for(int i = 0; i < 3; i++) {
            labels[i] = new Label();
            labels[i].m_Farbe = Enums.Farbe.schwarz;
            labels[i].m_Alligment = TextAnchor.UpperLeft;
            labels[i].m_Fontgr = 20;
            labels[i].m_Pos = currPos;

            zahlWerte[i] = new Label();
            zahlWerte[i].m_Farbe = Enums.Farbe.schwarz;
            zahlWerte[i].m_Alligment = TextAnchor.UpperRight;
            zahlWerte[i].m_Fontgr = 20;
            zahlWerte[i].m_Pos = currPos;
            currPos.y += y_versatz;
            currPos.yMax = currPos.y + y_versatz;
        }

        labels[0].m_Text = Sprache.Text(1764) + ":"; // social_media
        labels[1].m_Text = Sprache.Text(1122) + ":"; // unterhalt
        labels[2].m_Text = Sprache.Text(1695) + ":"; // ausgleich

        for(int b = 0; b < 3; b++) {
            labels[b].Paint();
        }

        //-------AngeboteWerte

        Ehevertrag AngebotVertrag = (Ehevertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        // The partner's socialMediaUnterstuetz index picks the value text. An index outside 0 to 5
        // leaves that value label with no text set here.
        int indexSocimedThem = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz);
        // Entry 0 of the field's option list is reset to its label on every paint.
        socialMediaSelektfeld.m_Text[0] = Sprache.Text(67);
        switch(indexSocimedThem) {
            case 0:
                zahlWerte[0].m_Text = Sprache.Text(67);
            break;
            case 1:
                zahlWerte[0].m_Text = Sprache.Text(259);
            break;
            case 2:
                zahlWerte[0].m_Text = Sprache.Text(260);
            break;
            case 3:
                zahlWerte[0].m_Text = Sprache.Text(390);
            break;
            case 4:
                zahlWerte[0].m_Text = Sprache.Text(391);
            break;
            case 5:
                zahlWerte[0].m_Text = Sprache.Text(1763);
            break;
            default:
            break;
        }
        // Percent terms are shown as the raw integer plus the suffix, so an unterhaltMonat of 20
        // becomes "20%".
        zahlWerte[1].m_Text = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat) + unterhaltSelektfeld.waehrungsZusatz;
        zahlWerte[2].m_Text = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) + ausgleichSelektfeld.waehrungsZusatz;

        for(int b = 0; b < 3; b++) {
            zahlWerte[b].Paint();
        }
    }

    protected override void PaintForderungsText(bool klein = false) { //nur anzeigeTexte ohne selektfelder
        // As on the offer side, the size flag is forced to true. Captions are painted in every
        // state, and values only when the status check below passes.
        base.PaintForderungsText(true);
        Label[] labels = new Label[3];
        Label[] zahlWerte = new Label[3];

        Rect currPos = VerhandlungSchirm.GetInstance().Positions[20];
        int y_versatz = (int)(currPos.height);

        for(int i = 0; i < 3; i++) {
            labels[i] = new Label();
            labels[i].m_Farbe = Enums.Farbe.schwarz;
            labels[i].m_Alligment = TextAnchor.UpperLeft;
            labels[i].m_Fontgr = 20;
            labels[i].m_Pos = currPos;

            zahlWerte[i] = new Label();
            zahlWerte[i].m_Farbe = Enums.Farbe.schwarz;
            zahlWerte[i].m_Alligment = TextAnchor.UpperRight;
            zahlWerte[i].m_Fontgr = 20;
            zahlWerte[i].m_Pos = currPos;
            currPos.y += y_versatz;
            currPos.yMax = currPos.y + y_versatz;
        }

        labels[0].m_Text = Sprache.Text(1764) + ":"; // social_media
        labels[1].m_Text = Sprache.Text(1122) + ":"; // unterhalt
        labels[2].m_Text = Sprache.Text(1695) + ":"; // ausgleich

        for(int b = 0; b < 3; b++) {
            labels[b].Paint();
        }

        //-------Begin anzeige Eigenes Angebot

        if(m_Verhandlung.getStatus() != 0) {
            Ehevertrag eigenerVertrag = (Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag();
            int eigeneSocimedIndex = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz);
            // This defaults to the label for index 0, so an index outside 0 to 5 still shows that
            // text.
            string selbstStellungSocimedbezahlung = Sprache.Text(67);
            switch(eigeneSocimedIndex) {
                case 0:
                    selbstStellungSocimedbezahlung = Sprache.Text(67);
                break;
                case 1:
                    selbstStellungSocimedbezahlung = Sprache.Text(259);
                break;
                case 2:
                    selbstStellungSocimedbezahlung = Sprache.Text(260);
                break;
                case 3:
                    selbstStellungSocimedbezahlung = Sprache.Text(390);
                break;
                case 4:
                    selbstStellungSocimedbezahlung = Sprache.Text(391);
                break;
                case 5:
                    selbstStellungSocimedbezahlung = Sprache.Text(1763);
                break;
                default:
                break;
            }

            // While values are shown, the social media options are rewritten on each paint, in the
            // same index order as InitSelectfelder.
            socialMediaSelektfeld.m_TextAnzahl = 5;
            socialMediaSelektfeld.m_Text[0] = Sprache.Text(67);
            socialMediaSelektfeld.m_Text[1] = Sprache.Text(259);
            socialMediaSelektfeld.m_Text[2] = Sprache.Text(260);
            socialMediaSelektfeld.m_Text[3] = Sprache.Text(390);
            socialMediaSelektfeld.m_Text[4] = Sprache.Text(391);
            socialMediaSelektfeld.m_Text[5] = Sprache.Text(1763);

            zahlWerte[0].m_Text = selbstStellungSocimedbezahlung;
            zahlWerte[1].m_Text = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat) + unterhaltSelektfeld.waehrungsZusatz;
            zahlWerte[2].m_Text = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) + ausgleichSelektfeld.waehrungsZusatz;

            for(int b = 0; b < 3; b++) {
                zahlWerte[b].Paint();
            }
        }
        //-------Ende anzeige Eigenes Angebot          
    }

    protected override void PaintForderungsSelectfelder() {
        bool changedSomething = false;
        // This reloads m_intWert and hiddenValue of both percent fields from the own contract, so
        // any difference found later in this call comes from input painted in this frame.
        updateKlickFeldWert();

        Ehevertrag eigenerVertrag = (Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        #region Sozmebezahlung
        int kleinModif = 0;
        // PaintSync reports a step as -1 or 1 through kleinModif, and the contract moves by one. A
        // social media step does not set changedSomething, so it triggers no text refresh at the
        // end.
        socialMediaSelektfeld.PaintSync(ref kleinModif);
        switch(kleinModif) {
            case -1:
                eigenerVertrag.decreaseWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz);
                break;
            case 1:
                eigenerVertrag.increaseWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz);
                break;
            default:
                break;
        }
        #endregion

        #region Ausgleichsregelung
        bool chosefeld = false;
        int wahlFlags = 0;
        kleinModif = 0;
        // PaintKlickbar returns flags. It sets chosefeld when the field is picked for click mode
        // and sets kleinModif to 1 or -1 for a step, which changes the contract by its step size
        // and marks the texts for refresh.
        wahlFlags = ausgleichSelektfeld.PaintKlickbar(ref chosefeld, ref kleinModif);
        switch(kleinModif) {
            case 1:
                eigenerVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.ausgleichRegelung);
                changedSomething = true;
                break;
            case -1:
                eigenerVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.ausgleichRegelung);
                changedSomething = true;
                break;
            default:
                break;
        }
        // Choosing this field commits any pending click-mode value of either percent field before
        // this one enters click mode.
        if(chosefeld) { activateKlickFeld(ausgleichSelektfeld); }

        // The hidden value is compared with the contract only when there was no step. A differing
        // value, such as 35 entered while the contract holds 30, is written as 35, but a step in
        // the same frame wins over it.
        if(kleinModif == 0 && ausgleichSelektfeld.hiddenValue != eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung)) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, ausgleichSelektfeld.hiddenValue);
        }
        // A return of -999 from PaintKlickbar ends click mode for this term, committing
        // hiddenValue and reformatting the field's text.
        if(wahlFlags == -999) { deactivateKlickfeld(VertragsWert.VertragsWertTyp.ausgleichRegelung); }
        #endregion

        #region Unterhalt
        // The maintenance field runs the same sequence with its own flags reset first.
        chosefeld = false;
        wahlFlags = 0;
        kleinModif = 0;
        wahlFlags = unterhaltSelektfeld.PaintKlickbar(ref chosefeld, ref kleinModif);
        switch(kleinModif) {
            case 1:
                eigenerVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.unterhaltMonat);
                changedSomething = true;
                break;
            case -1:
                eigenerVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.unterhaltMonat);
                changedSomething = true;
                break;
            default:
                break;
        }
        if(chosefeld) { activateKlickFeld(unterhaltSelektfeld); }

        if(kleinModif == 0 && unterhaltSelektfeld.hiddenValue != eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat)) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, unterhaltSelektfeld.hiddenValue);
        }
        if(wahlFlags == -999) { deactivateKlickfeld(VertragsWert.VertragsWertTyp.unterhaltMonat); }
        #endregion

        // After a step, both percent fields show the own contract's values again.
        if(changedSomething)
            UpdateStufenSelektfelder();
    }

    protected override void PaintExtraBG() {
        base.PaintExtraBG();

        // Drawn after the base background, so it lies on top in IMGUI draw order, at slot 85 of
        // FamilieDialog's positions.
        GUI.DrawTexture(
            FamilieDialog.Positions[85],
            guiToken.BG[1]
        );
    }

    /// <summary>
    /// Shows the own social media value and the partner's settlement and maintenance values in the
    /// fields. Settlement and maintenance display a single text entry, the number plus "%".
    /// </summary>
    public override void SynchroSelektfelder() {
        // The settlement and maintenance texts come from the partner's offer, while the social
        // media value comes from the player's own offer.
        Ehevertrag AngebotVertrag = (Ehevertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        socialMediaSelektfeld.m_Wert = ((Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag()).getIntWertVonFeld(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz);

        ausgleichSelektfeld.m_TextAnzahl = 1;
        ausgleichSelektfeld.m_Text[0] = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) + ausgleichSelektfeld.waehrungsZusatz;

        unterhaltSelektfeld.m_TextAnzahl = 1;
        unterhaltSelektfeld.m_Text[0] = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat) + unterhaltSelektfeld.waehrungsZusatz;
    }

    private void UpdateStufenSelektfelder() {
        // This mirrors SynchroSelektfelder for the two percent fields but reads the player's own
        // offer, formatting each value as the number plus "%" with no space.
        Ehevertrag eigenerVertrag = (Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        ausgleichSelektfeld.m_TextAnzahl = 1;
        ausgleichSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) + ausgleichSelektfeld.waehrungsZusatz;

        unterhaltSelektfeld.m_TextAnzahl = 1;
        unterhaltSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat) + unterhaltSelektfeld.waehrungsZusatz;
    }

    #region Stufenüberwachung-and-Handlung
    private void updateKlickSelektfeldWerte() {
        // Loads the partner's settlement and maintenance into both the displayed and the hidden
        // values; it is the partner-side counterpart of updateKlickFeldWert.
        Ehevertrag AngebotVertrag = (Ehevertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        ausgleichSelektfeld.m_intWert = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung);
        unterhaltSelektfeld.m_intWert = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat);
        ausgleichSelektfeld.hiddenValue = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung);
        unterhaltSelektfeld.hiddenValue = AngebotVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat);
    }
    private void updateKlickFeldWert() {
        // Reloading from the own contract discards any hiddenValue not yet written to the
        // contract.
        Ehevertrag eigenerVertrag = (Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        ausgleichSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung);
        unterhaltSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat);
        ausgleichSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung);
        unterhaltSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat);
    }

    private void activateKlickFeld(InputSelectfeld chosenFeld) {
        Ehevertrag eigenerVertrag = (Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        // A field whose ResetKlickmodus returns true gets its hiddenValue written to the contract
        // and its text set with HF.FormatGTZ, a space and "%". A false return skips that commit.
        if(ausgleichSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, ausgleichSelektfeld.hiddenValue);
            ausgleichSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung)) + " " + ausgleichSelektfeld.waehrungsZusatz;
        }
        if(unterhaltSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, unterhaltSelektfeld.hiddenValue);
            unterhaltSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat)) + " " + unterhaltSelektfeld.waehrungsZusatz;
        }

        // The chosen field enters click mode only after both resets. The final reload then lines
        // the hidden values up with the contract just written.
        chosenFeld.EnterKlickmodus();
        updateKlickFeldWert();
    }

    private void deactivateKlickfeld(VertragsWert.VertragsWertTyp chosenType) {
        Ehevertrag eigenerVertrag = (Ehevertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        // Only the two percent terms are handled here. Any other type writes nothing, and both
        // fields are still reloaded from the contract afterwards.
        switch(chosenType) {
            case VertragsWert.VertragsWertTyp.unterhaltMonat:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, unterhaltSelektfeld.hiddenValue);
                unterhaltSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat)) + " " + unterhaltSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.ausgleichRegelung:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, ausgleichSelektfeld.hiddenValue);
                ausgleichSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung)) + " " + ausgleichSelektfeld.waehrungsZusatz;
                break;
        }
        updateKlickFeldWert();
    }

    #endregion Stufenüberwachung-and-Handlung

    public override void SchirmZuruecksetzen() {
        // Resetting this screen only switches the office view's current area to BeraterAngebote.
        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.BeraterAngebote;
    }

    public Ehevertrag getEhevertrag() {
        // Casts m_Verhandlung to Eheverhandlung, so it throws InvalidCastException if the
        // negotiation is of another type.
        return ((Eheverhandlung)m_Verhandlung).getEhevertrag();
    }
}
