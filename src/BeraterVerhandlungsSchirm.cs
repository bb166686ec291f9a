/*
 * Runs the screen for negotiating an advisor contract (Beratervertrag). It lays out seven select
 * fields, paints the counterpart's offer and the player's own demand as seven label rows each, and
 * turns input on those fields into changes of the own offer contract. Two contracts come from
 * m_Verhandlung. The counterpart's offer (getVertragspartnerAngebotsVertrag) fills the offer box
 * and seeds the fields in SynchroSelektfelder, and the own offer (getEigenerAngebotsVertrag) fills
 * the demand box and receives every field edit. Each frame, PaintForderungsSelectfelder reloads
 * the fields' m_intWert and hiddenValue from the own offer, applies steps, typed values and
 * click-mode switches field by field, and rebuilds the field texts if a step happened. The paint
 * and sync methods dereference the seven fields, so InitSelectfelder has to have run first;
 * GetInstance lazily creates and caches a shared object.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BeraterVerhandlungsSchirm : VerhandlungSchirm{

    /// <summary>
    /// Shared instance created on the first GetInstance call; being static, the same object and its
    /// select fields are handed back by every later call.
    /// </summary>
    private static BeraterVerhandlungsSchirm instance;

    /// <summary>
    /// The seven select fields. The duration field picks from a fixed list of five texts, and the
    /// other six each show a single text and edit one value of the own offer by step arrows or
    /// click mode. All are null until InitSelectfelder creates them.
    /// </summary>
    private InputSelectfeld laufzeitSelektfeld;
    private InputSelectfeld garantieSummeSelektfeld;
    private InputSelectfeld handgeldAnteilSelektfeld;
    private InputSelectfeld garantieAnteilSelektfeld;
    private InputSelectfeld titelpraemienAnteilSelektfeld;
    private InputSelectfeld spielpraemienAnteilSelektfeld;
    private InputSelectfeld kuendigungSelektfeld;

    
    /// <summary>
    /// Picks the mood face from the advisor's getWeiblich flag in the counterpart's offer: true
    /// gives Stimmungsgesicht(2) with m_Typ 2, otherwise 1 and 1. The cast needs that offer to be a
    /// Beratervertrag, else InvalidCastException is thrown.
    /// </summary>
    protected override void InitGesicht(){
        if (((Beratervertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag()).m_Berater.getWeiblich()){
            this.gesicht = new Stimmungsgesicht(2);
            this.gesicht.m_Typ = 2;
        }else{
            this.gesicht = new Stimmungsgesicht(1);
            this.gesicht.m_Typ = 1;
        }
    } // Ende init Gesicht
    

    /// <summary>
    /// Sets the graphics and rects of the offer and demand boxes, stacks the seven fields downward
    /// from Positions[7] one row apart, then fills their texts from the counterpart's offer.
    /// </summary>
    protected override void InitSelectfelder(){
        this.AngebotsBox.m_Bild = this.guiToken.m_VerhandlungsPanels[3];
        this.AngebotsBox.m_Pos = VerhandlungSchirm.GetInstance().Positions[22];
        this.ForderungBox.m_Bild = this.guiToken.m_VerhandlungsPanels[4];
        this.ForderungBox.m_Pos = VerhandlungSchirm.GetInstance().Positions[23];
        Rect position = VerhandlungSchirm.GetInstance().Positions[7];
        // The truncated row height is the step between fields; a height of 30.7 gives diff 30, so
        // fields sit 30 units apart and every later rect gets height 30.
        int diff = (int)position.height;

        // laufzeit sf
        this.laufzeitSelektfeld = new InputSelectfeld();
        this.laufzeitSelektfeld.m_Ebene = 1;
        this.laufzeitSelektfeld.m_Pos = position;
        this.laufzeitSelektfeld.m_Typ = 4;
        this.laufzeitSelektfeld.m_Fontgr = 18;
        this.laufzeitSelektfeld.mit_Ueberschrift = false;
        // Rect is a struct, so the value already copied into m_Pos stays where it is while
        // position moves one row down; setting yMax next pins the height to diff again.
        position.y += (float)diff;
        position.yMax = position.y + (float)diff;

        // Five durations, 12 to 60 in steps of 12, each followed by text 342. Index i shows (i +
        // 1) * 12, which matches SynchroSelektfelder setting m_Wert to the stored duration minus
        // one: stored 3 gives index 2, shown as 36.
        this.laufzeitSelektfeld.m_TextAnzahl = 5;
        for (int i = 0; i < 5; i++){
            this.laufzeitSelektfeld.m_Text[i] = ((i + 1) * 12).ToString() + " " + Sprache.Text(342);
        }

        // garantiesumme sf
        this.garantieSummeSelektfeld = new InputSelectfeld();
        this.garantieSummeSelektfeld.m_Ebene = 1;
        this.garantieSummeSelektfeld.m_Pos = position;
        // The sum uses type 3 like the five percentage fields, with the min/max checks switched
        // off and " €" as suffix; the paint and update methods read this suffix back when they
        // print amounts.
        this.garantieSummeSelektfeld.m_Typ = 3;
        this.garantieSummeSelektfeld.ignoreMinMaxWerte = true;
        this.garantieSummeSelektfeld.m_Fontgr = 18;
        this.garantieSummeSelektfeld.mit_Ueberschrift = false;
        this.garantieSummeSelektfeld.waehrungsZusatz = " €";
        position.y += (float)diff;
        position.yMax = position.y + (float)diff;

        // handgeld anteil sf
        this.handgeldAnteilSelektfeld = new InputSelectfeld();
        this.handgeldAnteilSelektfeld.m_Ebene = 1;
        this.handgeldAnteilSelektfeld.m_Pos = position;
        this.handgeldAnteilSelektfeld.m_Typ = 3;
        this.handgeldAnteilSelektfeld.ignoreMinMaxWerte = true;
        this.handgeldAnteilSelektfeld.m_Fontgr = 18;
        this.handgeldAnteilSelektfeld.mit_Ueberschrift = false;
        this.handgeldAnteilSelektfeld.waehrungsZusatz = "%";
        position.y += (float)diff;
        position.yMax = position.y + (float)diff;

        // garantie anteil sf
        this.garantieAnteilSelektfeld = new InputSelectfeld();
        this.garantieAnteilSelektfeld.m_Ebene = 1;
        this.garantieAnteilSelektfeld.m_Pos = position;
        this.garantieAnteilSelektfeld.m_Typ = 3;
        this.garantieAnteilSelektfeld.ignoreMinMaxWerte = true;
        this.garantieAnteilSelektfeld.m_Fontgr = 18;
        this.garantieAnteilSelektfeld.mit_Ueberschrift = false;
        this.garantieAnteilSelektfeld.waehrungsZusatz = "%";
        position.y += (float)diff;
        position.yMax = position.y + (float)diff;

        // Meisterschaft anteil sf
        this.titelpraemienAnteilSelektfeld = new InputSelectfeld();
        this.titelpraemienAnteilSelektfeld.m_Ebene = 1;
        this.titelpraemienAnteilSelektfeld.m_Pos = position;
        this.titelpraemienAnteilSelektfeld.m_Typ = 3;
        this.titelpraemienAnteilSelektfeld.ignoreMinMaxWerte = true;
        this.titelpraemienAnteilSelektfeld.m_Fontgr = 18;
        this.titelpraemienAnteilSelektfeld.mit_Ueberschrift = false;
        this.titelpraemienAnteilSelektfeld.waehrungsZusatz = "%";
        position.y += (float)diff;
        position.yMax = position.y + (float)diff;

        // spiel Praemien anteil sf
        this.spielpraemienAnteilSelektfeld = new InputSelectfeld();
        this.spielpraemienAnteilSelektfeld.m_Ebene = 1;
        this.spielpraemienAnteilSelektfeld.m_Pos = position;
        this.spielpraemienAnteilSelektfeld.m_Typ = 3;
        this.spielpraemienAnteilSelektfeld.ignoreMinMaxWerte = true;
        this.spielpraemienAnteilSelektfeld.m_Fontgr = 18;
        this.spielpraemienAnteilSelektfeld.mit_Ueberschrift = false;
        this.spielpraemienAnteilSelektfeld.waehrungsZusatz = "%";
        position.y += (float)diff;
        position.yMax = position.y + (float)diff;

        // kuendigungsfrist anteil sf
        this.kuendigungSelektfeld = new InputSelectfeld();
        this.kuendigungSelektfeld.m_Ebene = 1;
        this.kuendigungSelektfeld.m_Pos = position;
        this.kuendigungSelektfeld.m_Typ = 3;
        this.kuendigungSelektfeld.ignoreMinMaxWerte = true;
        this.kuendigungSelektfeld.m_Fontgr = 18;
        this.kuendigungSelektfeld.mit_Ueberschrift = false;
        this.kuendigungSelektfeld.waehrungsZusatz = "%";

        // Must follow the creation of all seven fields, since it writes texts into each of them;
        // the seed values come from the counterpart's offer, not the own one.
        this.SynchroSelektfelder();
    } // Ende init Selectfelder
    
    
    /// <summary>
    /// Accepting takes the counterpart's offer unchanged and stores it as the advisor contract in
    /// the user's negotiations, with false as third argument, before the base class completes the
    /// acceptance; the own offer plays no part.
    /// </summary>
    protected override void VertragAkzeptieren(){
        Vertrag neuerVertrag = m_Verhandlung.getVertragspartnerAngebotsVertrag();
        this.m_Nutzer.m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.beratervertrag,(Beratervertrag)neuerVertrag, false);
        base.VertragAkzeptieren();
    }// Ende VertragAkzeptieren


    /// <summary>
    /// Creates the object on the first call and registers its events once through CheckInEvents;
    /// every later call returns the cached object without registering again.
    /// </summary>
    public static BeraterVerhandlungsSchirm GetInstance() {
        if (instance == null){
            instance = new BeraterVerhandlungsSchirm();
            instance.CheckInEvents();
        }
        // The base screen's GetInstance is called on every access and its result discarded; the
        // layout methods here read Positions from that same base instance.
        VerhandlungSchirm.GetInstance();
        return instance;
    }


    /// <summary>
    /// Ignores the caller's kleinesLabel and kleineSchrift and always asks the base for a small
    /// label with normal font, passing zusatzText through; then paints seven rows from
    /// Positions[19] with values taken from the counterpart's offer.
    /// </summary>
    protected override void PaintAngebotText(bool kleinesLabel = false, bool kleineSchrift = false, string zusatzText = ""){
        base.PaintAngebotText(true, false, zusatzText);
        Rect position = VerhandlungSchirm.GetInstance().Positions[19];
        int diff = (int)position.height;

        // Caption and value of a row share one rect, the caption aligned upper left and the value
        // upper right, so both sit on the same line. All labels are built anew on each call,
        // nothing is kept between frames.
        Label[] angebotsBeschriftungText = new Label[7];
        Label[] angebotsText = new Label[7];
        for (int i = 0; i < 7; ++i) {
            angebotsBeschriftungText[i] = new Label();
            angebotsBeschriftungText[i].m_Farbe = Enums.Farbe.schwarz;
            angebotsBeschriftungText[i].m_Alligment = TextAnchor.UpperLeft;
            angebotsBeschriftungText[i].m_Fontgr = 20;
            angebotsBeschriftungText[i].m_Pos = position;
            angebotsText[i] = new Label();
            angebotsText[i].m_Farbe = Enums.Farbe.schwarz;
            angebotsText[i].m_Alligment = TextAnchor.UpperRight;
            angebotsText[i].m_Fontgr = 20;
            angebotsText[i].m_Pos = position;
            position.y += (float)diff;
            position.yMax = position.y + (float)diff;
        }

        // Row order is duration, sum, then the five percentages; row 1 uses text 1768 here while
        // the demand box uses 1757 for the same row.
        angebotsBeschriftungText[0].m_Text = Sprache.Text(340) + ":";
        angebotsBeschriftungText[1].m_Text = Sprache.Text(1768) + ":";
        angebotsBeschriftungText[2].m_Text = Sprache.Text(1758) + ":";
        angebotsBeschriftungText[3].m_Text = Sprache.Text(1759) + ":";
        angebotsBeschriftungText[4].m_Text = Sprache.Text(1760) + ":";
        angebotsBeschriftungText[5].m_Text = Sprache.Text(1761) + ":";
        angebotsBeschriftungText[6].m_Text = Sprache.Text(1762) + ":";
        for (int i = 0; i < 7; i++) {
            angebotsBeschriftungText[i].Paint();
        }

        Beratervertrag chosenVertrag = (Beratervertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        // The stored duration is multiplied by 12 for display, so a stored 2 shows as 24 followed
        // by text 342.
        int activeVal = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
        angebotsText[0].m_Text = activeVal.ToString() + " " + Sprache.Text(342);
        // The sum goes through HF.FormatGTZ(value, 0, false) plus " €"; the percentages below are
        // printed as plain integers plus %, so 15 shows as 15%.
        angebotsText[1].m_Text = HF.FormatGTZ(chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + this.garantieSummeSelektfeld.waehrungsZusatz;
        angebotsText[2].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld).ToString() + this.handgeldAnteilSelektfeld.waehrungsZusatz;
        angebotsText[3].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme).ToString() + this.garantieAnteilSelektfeld.waehrungsZusatz;
        angebotsText[4].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie).ToString() + this.titelpraemienAnteilSelektfeld.waehrungsZusatz;
        angebotsText[5].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie).ToString() + this.spielpraemienAnteilSelektfeld.waehrungsZusatz;
        angebotsText[6].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent).ToString() + this.kuendigungSelektfeld.waehrungsZusatz;
        for (int i = 0; i < 7; i++) {
            angebotsText[i].Paint();
        }

    }// Ende virtuelles Paint Angebotstext


    /// <summary>
    /// Same row layout as PaintAngebotText, but from Positions[20] and with values from the own
    /// offer; the base is always called with true, whatever klein holds.
    /// </summary>
    protected override void PaintForderungsText(bool klein = false){
        base.PaintForderungsText(true);
        Label[] forderungsBeschriftungsText = new Label[7];
        Label[] forderungsText = new Label[7];
        Rect position = VerhandlungSchirm.GetInstance().Positions[20];
        int diff = (int)position.height;

        for (int i = 0; i < 7; i++) {
            forderungsBeschriftungsText[i] = new Label();
            forderungsBeschriftungsText[i].m_Farbe = Enums.Farbe.schwarz;
            forderungsBeschriftungsText[i].m_Alligment = TextAnchor.UpperLeft;
            forderungsBeschriftungsText[i].m_Fontgr = 20;
            forderungsBeschriftungsText[i].m_Pos = position;
            forderungsText[i] = new Label();
            forderungsText[i].m_Farbe = Enums.Farbe.schwarz;
            forderungsText[i].m_Alligment = TextAnchor.UpperRight;
            forderungsText[i].m_Fontgr = 20;
            forderungsText[i].m_Pos = position;
            position.y += (float)diff;
            position.yMax = position.y + (float)diff;
        }

        forderungsBeschriftungsText[0].m_Text = Sprache.Text(340) + ":";
        forderungsBeschriftungsText[1].m_Text = Sprache.Text(1757) + ":";
        forderungsBeschriftungsText[2].m_Text = Sprache.Text(1758) + ":";
        forderungsBeschriftungsText[3].m_Text = Sprache.Text(1759) + ":";
        forderungsBeschriftungsText[4].m_Text = Sprache.Text(1760) + ":";
        forderungsBeschriftungsText[5].m_Text = Sprache.Text(1761) + ":";
        forderungsBeschriftungsText[6].m_Text = Sprache.Text(1762) + ":";
        for (int i = 0; i < 7; i++) {
            forderungsBeschriftungsText[i].Paint();
        }

        // While the negotiation has status abgelehnt only the captions are painted and the value
        // column stays empty.
        if (this.m_Verhandlung.getStatus() != Verhandlung.Verhandlungsstatus.abgelehnt) {

            Beratervertrag chosenVertrag = (Beratervertrag)m_Verhandlung.getEigenerAngebotsVertrag();
            int activeVal = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
            // The duration field's five texts are rebuilt on every paint while not rejected, so
            // they follow text 342 as it stands in each frame.
            for (int i = 0; i < 5; i++) {
                this.laufzeitSelektfeld.m_Text[i] = ((i + 1) * 12).ToString() + " " + Sprache.Text(342);
            }
            forderungsText[0].m_Text = activeVal.ToString() + " " + Sprache.Text(342);
            forderungsText[1].m_Text = HF.FormatGTZ(chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + this.garantieSummeSelektfeld.waehrungsZusatz;
            forderungsText[2].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld).ToString() + this.handgeldAnteilSelektfeld.waehrungsZusatz;
            forderungsText[3].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme).ToString() + this.garantieAnteilSelektfeld.waehrungsZusatz;
            forderungsText[4].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie).ToString() + this.titelpraemienAnteilSelektfeld.waehrungsZusatz;
            forderungsText[5].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie).ToString() + this.spielpraemienAnteilSelektfeld.waehrungsZusatz;
            forderungsText[6].m_Text = chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent).ToString() + this.kuendigungSelektfeld.waehrungsZusatz;
            for (int i = 0; i < 7; i++) {
                forderungsText[i].Paint();
            } // end for

        } // end if

    }// Ende virtuelles Paint Forderungstext


    /// <summary>
    /// Per-frame handler for the editable fields. It copies the own offer's values into the fields
    /// first, then for each field in turn applies a step, switches click mode, writes in a changed
    /// hidden value or commits on -999, always on the own offer; texts are rebuilt at the end only
    /// if a step occurred.
    /// </summary>
    protected override void PaintForderungsSelectfelder(){
        bool needRefresh = false;
        // The reload has to come first, because the hiddenValue checks below treat any difference
        // from the contract as a value changed in the field during this frame.
        this.updateKlickFeldWert();
        Beratervertrag chosenVertrag = (Beratervertrag)this.m_Verhandlung.getEigenerAngebotsVertrag();
        int direction = 0;

        // laufzeit
        this.laufzeitSelektfeld.PaintSync(ref direction);
        switch (direction) {
            case -1:
                chosenVertrag.decreaseWert(VertragsWert.VertragsWertTyp.laufzeit);
                break;
            case 1:
                chosenVertrag.increaseWert(VertragsWert.VertragsWertTyp.laufzeit);
                break;
        } // Ende switch

        // garantiesumme
        bool klickVar = false;
        int intWert = 0;
        direction = 0;
        // PaintKlickbar reports an arrow as direction ±1, a click through klickVar, and returns
        // intWert; a return of -999 leads to deactivateKlickfeld below.
        intWert = garantieSummeSelektfeld.PaintKlickbar(ref klickVar, ref direction);
        switch (direction){
            // A step changes the value by the contract's own step and sets needRefresh so this
            // field's single text is rebuilt once all fields are handled.
            case 1:
                chosenVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                needRefresh = true;
                break;
            case -1:
                chosenVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                needRefresh = true;
                break;
        } // Ende Switch
        // A click moves click mode to this field; activateKlickFeld first commits the pending
        // hidden values of all fields.
        if (klickVar){ activateKlickFeld(this.garantieSummeSelektfeld); }
        // Without a step, a hiddenValue that no longer matches the contract is written in:
        // contract 5000 and field holding 6000 after painting gives setWert 6000. On a step the
        // check is skipped, since hiddenValue still holds the value from before the step and would
        // undo it.
        if (direction == 0 && this.garantieSummeSelektfeld.hiddenValue != chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme)) {
            chosenVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, this.garantieSummeSelektfeld.hiddenValue);
        }
        // On -999 the field's hidden value is committed to the own offer and its text rebuilt.
        if (intWert == -999) { this.deactivateKlickfeld(VertragsWert.VertragsWertTyp.monatlicheGSumme); }

        // garantieanteil
        klickVar = false;
        intWert = 0;
        direction = 0;
        intWert = garantieAnteilSelektfeld.PaintKlickbar(ref klickVar, ref direction);
        switch (direction) {
            case 1:
                chosenVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
                needRefresh = true;
                break;
            case -1:
                chosenVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
                needRefresh = true;
                break;
        } // Ende Switch
        if (klickVar) { activateKlickFeld(this.garantieAnteilSelektfeld); }
        if (direction == 0 && this.garantieAnteilSelektfeld.hiddenValue != chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme)) {
            chosenVertrag.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, this.garantieAnteilSelektfeld.hiddenValue);
        }
        if (intWert == -999) { this.deactivateKlickfeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme); }

        // titelpraemienanteil
        klickVar = false;
        intWert = 0;
        direction = 0;
        intWert = titelpraemienAnteilSelektfeld.PaintKlickbar(ref klickVar, ref direction);
        switch (direction) {
            case 1:
                chosenVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
                needRefresh = true;
                break;
            case -1:
                chosenVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
                needRefresh = true;
                break;
        } // Ende Switch
        if (klickVar) { activateKlickFeld(this.titelpraemienAnteilSelektfeld); }
        if (direction == 0 && this.titelpraemienAnteilSelektfeld.hiddenValue != chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie)) {
            chosenVertrag.setWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, this.titelpraemienAnteilSelektfeld.hiddenValue);
        }
        if (intWert == -999) { this.deactivateKlickfeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie); }

        // spielpraemienanteil
        klickVar = false;
        intWert = 0;
        direction = 0;
        intWert = spielpraemienAnteilSelektfeld.PaintKlickbar(ref klickVar, ref direction);
        switch (direction) {
            case 1:
                chosenVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
                needRefresh = true;
                break;
            case -1:
                chosenVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
                needRefresh = true;
                break;
        } // Ende Switch
        if (klickVar) { activateKlickFeld(this.spielpraemienAnteilSelektfeld); }
        if (direction == 0 && this.spielpraemienAnteilSelektfeld.hiddenValue != chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie)) {
            chosenVertrag.setWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, this.spielpraemienAnteilSelektfeld.hiddenValue);
        }
        if (intWert == -999) { this.deactivateKlickfeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie); }

        // handgeld anteil
        klickVar = false;
        intWert = 0;
        direction = 0;
        intWert = handgeldAnteilSelektfeld.PaintKlickbar(ref klickVar, ref direction);
        switch (direction) {
            case 1:
                chosenVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.anteilHandgeld);
                needRefresh = true;
                break;
            case -1:
                chosenVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.anteilHandgeld);
                needRefresh = true;
                break;
        } // Ende Switch
        if (klickVar) { activateKlickFeld(this.handgeldAnteilSelektfeld); }
        if (direction == 0 && this.handgeldAnteilSelektfeld.hiddenValue != chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld)) {
            chosenVertrag.setWert(VertragsWert.VertragsWertTyp.anteilHandgeld, this.handgeldAnteilSelektfeld.hiddenValue);
        }
        if (intWert == -999) { this.deactivateKlickfeld(VertragsWert.VertragsWertTyp.anteilHandgeld); }

        // kündigungsfrist % anteil
        klickVar = false;
        intWert = 0;
        direction = 0;
        intWert = kuendigungSelektfeld.PaintKlickbar(ref klickVar, ref direction);
        switch (direction) {
            case 1:
                chosenVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.kuendigungFuerProzent);
                needRefresh = true;
                break;
            case -1:
                chosenVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.kuendigungFuerProzent);
                needRefresh = true;
                break;
        } // Ende Switch
        if (klickVar) { activateKlickFeld(this.kuendigungSelektfeld); }
        if (direction == 0 && this.kuendigungSelektfeld.hiddenValue != chosenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent)) {
            chosenVertrag.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, this.kuendigungSelektfeld.hiddenValue);
        }
        if (intWert == -999) { this.deactivateKlickfeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent); }

        // Texts are rebuilt only when a step happened in this frame; the step changes the contract
        // but not the field's displayed text.
        if (needRefresh){
            this.UpdateStufenSelektfelder();
        }
    } // Ende virtuelles Paint Forderungsselektfelder


    /// <summary>
    /// Seeds the fields from the counterpart's offer: the duration index is the stored value minus
    /// one, so stored 1 selects the 12 entry, and each of the other six shows one text built from
    /// the counterpart's value. m_intWert and hiddenValue are not set here; updateKlickFeldWert
    /// fills them from the own offer on each paint.
    /// </summary>
    public override void SynchroSelektfelder(){
        Beratervertrag gegenvertrag = (Beratervertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        this.laufzeitSelektfeld.m_Wert = gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) - 1;
        this.garantieSummeSelektfeld.m_TextAnzahl = 1;
        this.garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + this.garantieSummeSelektfeld.waehrungsZusatz;
        this.garantieAnteilSelektfeld.m_TextAnzahl = 1;
        this.garantieAnteilSelektfeld.m_Text[0] = gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme).ToString() + this.garantieAnteilSelektfeld.waehrungsZusatz;
        this.spielpraemienAnteilSelektfeld.m_TextAnzahl = 1;
        this.spielpraemienAnteilSelektfeld.m_Text[0] = gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie).ToString() + this.spielpraemienAnteilSelektfeld.waehrungsZusatz;
        this.titelpraemienAnteilSelektfeld.m_TextAnzahl = 1;
        this.titelpraemienAnteilSelektfeld.m_Text[0] = gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie).ToString() + this.titelpraemienAnteilSelektfeld.waehrungsZusatz;
        this.handgeldAnteilSelektfeld.m_TextAnzahl = 1;
        this.handgeldAnteilSelektfeld.m_Text[0] = gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld).ToString() + this.handgeldAnteilSelektfeld.waehrungsZusatz;
        this.kuendigungSelektfeld.m_TextAnzahl = 1;
        this.kuendigungSelektfeld.m_Text[0] = gegenvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent).ToString() + this.kuendigungSelektfeld.waehrungsZusatz;
    } // Ende synchro Selektfelder


    /// <summary>
    /// Builds the same single texts as SynchroSelektfelder, but from the own offer; the duration
    /// field is left as it is.
    /// </summary>
    private void UpdateStufenSelektfelder(){ // stufenselektfelder für die neuen werte anpassen
        Beratervertrag eigenerVertrag = (Beratervertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        this.garantieSummeSelektfeld.m_TextAnzahl = 1;
        this.garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + this.garantieSummeSelektfeld.waehrungsZusatz;
        this.garantieAnteilSelektfeld.m_TextAnzahl = 1;
        this.garantieAnteilSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme).ToString() + this.garantieAnteilSelektfeld.waehrungsZusatz;
        this.spielpraemienAnteilSelektfeld.m_TextAnzahl = 1;
        this.spielpraemienAnteilSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie).ToString() + this.spielpraemienAnteilSelektfeld.waehrungsZusatz;
        this.titelpraemienAnteilSelektfeld.m_TextAnzahl = 1;
        this.titelpraemienAnteilSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie).ToString() + this.titelpraemienAnteilSelektfeld.waehrungsZusatz;
        this.handgeldAnteilSelektfeld.m_TextAnzahl = 1;
        this.handgeldAnteilSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld).ToString() + this.handgeldAnteilSelektfeld.waehrungsZusatz;
        this.kuendigungSelektfeld.m_TextAnzahl = 1;
        this.kuendigungSelektfeld.m_Text[0] = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent).ToString() + this.kuendigungSelektfeld.waehrungsZusatz;
    }


    /// <summary>
    /// Loads m_intWert and hiddenValue of the six clickable fields from the counterpart's offer,
    /// the same assignments updateKlickFeldWert makes from the own offer.
    /// </summary>
    private void updateKlickSelektfeldWerte(){
        Beratervertrag gegenVertrag = (Beratervertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();
        this.garantieSummeSelektfeld.m_intWert = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        this.garantieAnteilSelektfeld.m_intWert = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
        this.spielpraemienAnteilSelektfeld.m_intWert = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
        this.titelpraemienAnteilSelektfeld.m_intWert = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
        this.handgeldAnteilSelektfeld.m_intWert = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld);
        this.kuendigungSelektfeld.m_intWert = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent);
        this.garantieSummeSelektfeld.hiddenValue = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        this.garantieAnteilSelektfeld.hiddenValue = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
        this.spielpraemienAnteilSelektfeld.hiddenValue = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
        this.titelpraemienAnteilSelektfeld.hiddenValue = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
        this.handgeldAnteilSelektfeld.hiddenValue = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld);
        this.kuendigungSelektfeld.hiddenValue = gegenVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent);
    }// Ende update Klick SelektfeldWerte


    /// <summary>
    /// Runs at the start of each PaintForderungsSelectfelder call and at the end of both click-mode
    /// methods, so after any commit all six fields mirror the own offer again.
    /// </summary>
    private void updateKlickFeldWert(){
        Beratervertrag eigenerVertrag = (Beratervertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        this.garantieSummeSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        this.garantieAnteilSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
        this.spielpraemienAnteilSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
        this.titelpraemienAnteilSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
        this.handgeldAnteilSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld);
        this.kuendigungSelektfeld.m_intWert = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent);
        this.garantieSummeSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        this.garantieAnteilSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
        this.spielpraemienAnteilSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
        this.titelpraemienAnteilSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
        this.handgeldAnteilSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld);
        this.kuendigungSelektfeld.hiddenValue = eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent);
    }// Ende update KlickFeldWert


    /// <summary>
    /// Before the chosen field enters click mode, every field whose ResetKlickmodus returns true
    /// gets its hiddenValue written to the own offer and its text rebuilt. After that the chosen
    /// field enters click mode and all six fields are reloaded from the contract.
    /// </summary>
    private void activateKlickFeld(InputSelectfeld chosenFeld){
        Beratervertrag eigenerVertrag = (Beratervertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        if (this.garantieSummeSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, this.garantieSummeSelektfeld.hiddenValue);
            this.garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + this.garantieSummeSelektfeld.waehrungsZusatz;
        }
        if (this.garantieAnteilSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, this.garantieAnteilSelektfeld.hiddenValue);
            // Here the percentage texts go through HF.FormatGTZ with a space before the %, unlike
            // SynchroSelektfelder and UpdateStufenSelektfelder, which write the number directly
            // before the %.
            this.garantieAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme), 0, false) + " " + this.garantieAnteilSelektfeld.waehrungsZusatz;
        }
        if (this.spielpraemienAnteilSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, this.spielpraemienAnteilSelektfeld.hiddenValue);
            this.spielpraemienAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie), 0, false) + " " + this.spielpraemienAnteilSelektfeld.waehrungsZusatz;
        }
        if (this.titelpraemienAnteilSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, this.titelpraemienAnteilSelektfeld.hiddenValue);
            this.titelpraemienAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie), 0, false) + " " + this.titelpraemienAnteilSelektfeld.waehrungsZusatz;
        }
        if (this.handgeldAnteilSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilHandgeld, this.handgeldAnteilSelektfeld.hiddenValue);
            this.handgeldAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld), 0, false) + " " + this.handgeldAnteilSelektfeld.waehrungsZusatz;
        }
        if (this.kuendigungSelektfeld.ResetKlickmodus()) {
            eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, this.kuendigungSelektfeld.hiddenValue);
            this.kuendigungSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent), 0, false) + " " + this.kuendigungSelektfeld.waehrungsZusatz;
        }
        
        // The chosen field enters click mode only after the others were committed and reset; the
        // reload after it lets every field start from the contract including those commits.
        chosenFeld.EnterKlickmodus();
        this.updateKlickFeldWert();
    }// Ende activate KlickFeld


    /// <summary>
    /// Commits only the field matching chosenType, writing its hiddenValue to the own offer and
    /// rebuilding its text, then reloads all fields. Types without a case, such as the duration,
    /// change nothing but still trigger the reload.
    /// </summary>
    private void deactivateKlickfeld(VertragsWert.VertragsWertTyp chosenType){
        Beratervertrag eigenerVertrag = (Beratervertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        switch (chosenType) {
            case VertragsWert.VertragsWertTyp.monatlicheGSumme:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, this.garantieSummeSelektfeld.hiddenValue);
                this.garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + this.garantieSummeSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.anteilGarantiesumme:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, this.garantieAnteilSelektfeld.hiddenValue);
                this.garantieAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme), 0, false) + " " + this.garantieAnteilSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.anteilSpielpraemie:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, this.spielpraemienAnteilSelektfeld.hiddenValue);
                this.spielpraemienAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie), 0, false) + " " + this.spielpraemienAnteilSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.anteilTitelpraemie:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, this.titelpraemienAnteilSelektfeld.hiddenValue);
                this.titelpraemienAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie), 0, false) + " " + this.titelpraemienAnteilSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.anteilHandgeld:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.anteilHandgeld, this.handgeldAnteilSelektfeld.hiddenValue);
                this.handgeldAnteilSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld), 0, false) + " " + this.handgeldAnteilSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.kuendigungFuerProzent:
                eigenerVertrag.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, this.kuendigungSelektfeld.hiddenValue);
                this.kuendigungSelektfeld.m_Text[0] = HF.FormatGTZ(eigenerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent), 0, false) + " " + this.kuendigungSelektfeld.waehrungsZusatz;
                break;
        }

        this.updateKlickFeldWert();
    }// Ende deactivate Klickfeld

    /// <summary>
    /// Resetting switches the office view's current area to BeraterAngebote; no field or contract
    /// is touched.
    /// </summary>
    public override void SchirmZuruecksetzen(){
        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.BeraterAngebote;
    } // Ende SchirmZurücksetzen


    /// <summary>
    /// Needs m_Verhandlung to be a Beraterverhandlung; any other type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public Beratervertrag getBeratervertrag(){
        return ((Beraterverhandlung)m_Verhandlung).getBeratervertrag();
    } // Ende getBeratervertrag

} // Ende class BeraterVerhandlungsschirm
