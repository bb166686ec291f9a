/*
 * Shows a club contract negotiation screen. The left column shows the club's current offer, the
 * right column shows the user's own demands, and clickable fields let the user edit those demands.
 * InitGrafikElemente and InitSelectfelder take the club, its crest and the starting field contents
 * from the negotiation held in m_Verhandlung. The fields are seeded once from the club's offer
 * (SynchroSelektfelder). On every paint, PaintForderungsSelectfelder reloads the demand values,
 * reads the user's input and writes changes straight into the own offer contract. Screen
 * rectangles come from the Positions array of the VerhandlungSchirm singleton, so that singleton
 * must exist before painting or initialising.
 */
using UnityEngine;

/// <summary>
/// Singleton subclass of the generic negotiation screen, specialised for club contracts. Every
/// method casts the shared negotiation or its contracts to Vereinsverhandlung or Vereinsvertrag, so
/// it only works while m_Verhandlung holds a club negotiation.
/// </summary>
public class VereinsVerhandlungsSchirm : VerhandlungSchirm
{
    /// <summary>
    /// Lazily created in GetInstance; there is no reset, so the same screen object and its select
    /// fields are reused for later negotiations.
    /// </summary>
    private static VereinsVerhandlungsSchirm instance;

    /// <summary>
    /// List field with five entries for one to five seasons; its index is the contract term minus
    /// one (see SynchroSelektfelder).
    /// </summary>
    private InputSelectfeld laufzeitSelektfeld;
    private InputSelectfeld terminzeitSelektfeld;
    /// <summary>
    /// Numeric field (m_Typ 3) for the monthly guaranteed sum; unlike the list fields it shows a
    /// single formatted amount and supports click editing through hiddenValue.
    /// </summary>
    private InputSelectfeld garantieSummeSelektfeld;
    /// <summary>
    /// List field whose index is the signing fee stage 0 to 11; its texts are amounts worked out
    /// from the club offer's monthly sum by PrepareHandgeldSelektfeld.
    /// </summary>
    private InputSelectfeld handgeldSelektfeld;
    private InputSelectfeld verlaengerungOptionSelektfeld;
    /// <summary>
    /// List field whose index is the release stage 0 to 15; its texts are multiples of the club
    /// offer's yearly guaranteed sum, built by PrepareFreigabeSelektfeld.
    /// </summary>
    private InputSelectfeld freigabeSelektfeld;
    /// <summary>
    /// This field and the seven numeric bonus fields that follow work the same way as
    /// garantieSummeSelektfeld: each is tied to one VertragsWertTyp and edited by step buttons or
    /// click mode in PaintForderungsSelectfelder.
    /// </summary>
    private InputSelectfeld spielPraemieSelektfeld;
    private InputSelectfeld punktPraemieSelektfeld;
    private InputSelectfeld torPraemieSelektfeld;
    private InputSelectfeld kontiPokalPraemieSelektfeld;
    /// <summary>
    /// Bound to VertragsWertTyp.aufstiegPraem in every read and write below, not to a field of its
    /// own name.
    /// </summary>
    private InputSelectfeld meisterPraemieSonstigeSelektfeld;
    private InputSelectfeld pokalSiegPraemieSelektfeld;
    private InputSelectfeld sonstigeTitelPraemieSelektfeld;
    /// <summary>
    /// Crest of the club being negotiated with, loaded in InitGrafikElemente and drawn by
    /// PaintExtras; may be null, in which case nothing is drawn.
    /// </summary>
    private Texture2D vereinswappen;
    /// <summary>
    /// Club name captured once at init so PaintExtras does not have to go back to the negotiation
    /// every frame.
    /// </summary>
    private string vereinsName;

    /// <summary>
    /// Passed unchanged to setVertrag when the user accepts the offer; this class only reads it,
    /// callers set it.
    /// </summary>
    public bool realeKarriere;

    /// <summary>
    /// Loads the club from the negotiation and shows its crest in the shared face slot. The name is
    /// kept in a field because PaintExtras runs every frame.
    /// </summary>
    protected override void InitGrafikElemente()
    {
        Verein verein = ((Vereinsverhandlung)m_Verhandlung).getVerein();

        bool wappenVereinsname = false; // brauchen wir hier nicht
        // The ref flag is required by GetVereinswappen's signature; its output is discarded right
        // after the call.
        vereinswappen = Wappen_Token.GetVereinswappen(verein, ref wappenVereinsname);

        // The square-crest flag is set before the texture so the shared face element draws the
        // club crest in its square layout instead of a portrait.
        gesicht.quadratischesWappen = true;
        gesicht.m_Wappen = vereinswappen;

        // A snapshot only: a later rename of the club will not show until InitGrafikElemente runs
        // again.
        vereinsName = verein.m_Name;
    }

    /// <summary>
    /// Draws the crest at Positions[4] and the club name in a strip directly below it, one seventh
    /// of the height of Positions[1].
    /// </summary>
    protected override void PaintExtras()
    {
        // The null check lets the screen paint without a crest; the name label below is still
        // drawn.
        if (vereinswappen != null) GUI.DrawTexture(VerhandlungSchirm.GetInstance().Positions[4], (Texture)vereinswappen);

        // vereinsNamen zeichnen
        Rect namePos = VerhandlungSchirm.GetInstance().Positions[1];
        // Example: a Positions[1] height of 350 gives a 50 pixel tall name strip; the int cast
        // drops any fraction.
        int nameHeight = (int)(namePos.height / 7);
        // Only the vertical extent is replaced; x and width stay those of Positions[1], so the
        // name is centred over that rectangle's width.
        namePos.y = VerhandlungSchirm.GetInstance().Positions[4].yMax;
        namePos.yMax = namePos.y + nameHeight;

        // A new Label is built on every paint call and not kept, so its settings here fully define
        // how the name looks.
        Label label = new Label();
        label.m_Farbe = Enums.Farbe.schwarz;
        label.m_Fontgr = 18;
        label.m_Pos = namePos;
        label.m_Alligment = TextAnchor.MiddleCenter;
        label.m_FontStyle = FontStyle.Bold;
        label.m_Text = vereinsName;
        label.Paint();
    }

    //------------------------------------------------------------------------
    //  Selectfelder
    //------------------------------------------------------------------------

    protected override void InitSelectfelder()
    {
        //------------------------------------------------------------------------
        //  Forderungen
        //------------------------------------------------------------------------

        Rect textPosition = VerhandlungSchirm.GetInstance().Positions[7];
        // Fields are stacked as rows of equal height i, starting at the top of a section
        // rectangle; after each field the rectangle moves down one row. Three sections are used:
        // Positions[7] for contract terms, Positions[8] for match bonuses and Positions[9] for
        // title bonuses.
        int i = (int)textPosition.height;

        // Each field gets the rectangle by value (Rect is a struct), so moving textPosition
        // afterwards does not move fields already placed.
        laufzeitSelektfeld = new InputSelectfeld();
        laufzeitSelektfeld.m_Ebene = 1;
        laufzeitSelektfeld.m_Pos = textPosition;
        // Type 4 is used for the list fields whose index is moved with step input, type 3 for the
        // numeric amount fields; PaintForderungsSelectfelder reads type 4 fields with PaintSync
        // and type 3 fields with PaintKlickbar.
        laufzeitSelektfeld.m_Typ = 4;
        laufzeitSelektfeld.m_Fontgr = 18;
        laufzeitSelektfeld.mit_Ueberschrift = false;
        // Setting y first moves the whole rect, keeping the height; setting yMax then re-pins the
        // height to exactly i in case the section's height was not a whole number.
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;
        // Index 0 uses text 755 with the number 1 and indices 1 to 4 use text 1780 with 2 to 5,
        // the same singular and plural split as PaintAngebotText uses for the term.
        laufzeitSelektfeld.m_TextAnzahl = 5;
        laufzeitSelektfeld.m_Text[0] = "1" + " " + Sprache.Text(755);
        for (int j = 1; j < 5; j++)
        {
            // Example: j = 3 gives the text "4 " plus Sprache.Text(1780), shown when the contract
            // term is 4 seasons.
            laufzeitSelektfeld.m_Text[j] = (j + 1).ToString() + " " + Sprache.Text(1780);
        }

        // Two entries matching the zeitFuerTermine values 0 and 1; the same two texts are used for
        // that value in the offer and demand columns.
        terminzeitSelektfeld = new InputSelectfeld();
        terminzeitSelektfeld.m_Ebene = 1;
        terminzeitSelektfeld.m_Pos = textPosition;
        terminzeitSelektfeld.m_Typ = 4;
        terminzeitSelektfeld.m_Fontgr = 18;
        terminzeitSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;
        terminzeitSelektfeld.m_TextAnzahl = 2;
        terminzeitSelektfeld.m_Text[0] = Sprache.Text(260);
        terminzeitSelektfeld.m_Text[1] = Sprache.Text(1781);

        // Its single text is filled later by SynchroSelektfelder and UpdateStufenSelektfelder.
        garantieSummeSelektfeld = new InputSelectfeld();
        garantieSummeSelektfeld.m_Ebene = 1;
        garantieSummeSelektfeld.m_Pos = textPosition;
        garantieSummeSelektfeld.m_Typ = 3;
        garantieSummeSelektfeld.waehrungsZusatz = " €";
        garantieSummeSelektfeld.m_Fontgr = 18;
        garantieSummeSelektfeld.mit_Ueberschrift = false;
        // All numeric amount fields set this flag, so bounds for these amounts are left to the
        // contract's step and set methods.
        garantieSummeSelektfeld.ignoreMinMaxWerte = true;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        handgeldSelektfeld = new InputSelectfeld();
        handgeldSelektfeld.m_Ebene = 1;
        handgeldSelektfeld.m_Pos = textPosition;
        handgeldSelektfeld.m_Typ = 4;
        // The currency suffix is also appended by PrepareHandgeldSelektfeld to every list entry,
        // so it must be set before that call.
        handgeldSelektfeld.waehrungsZusatz = " €";
        handgeldSelektfeld.m_Fontgr = 18;
        handgeldSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;
        // Must run after the field is created and its suffix set, because it fills m_Text from the
        // club's current offer.
        PrepareHandgeldSelektfeld();

        verlaengerungOptionSelektfeld = new InputSelectfeld();
        verlaengerungOptionSelektfeld.m_Ebene = 1;
        verlaengerungOptionSelektfeld.m_Pos = textPosition;
        verlaengerungOptionSelektfeld.m_Typ = 4;
        verlaengerungOptionSelektfeld.m_Fontgr = 18;
        verlaengerungOptionSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;
        // Two entries matching verlOptSpieler values 0 and 1.
        verlaengerungOptionSelektfeld.m_TextAnzahl = 2;
        verlaengerungOptionSelektfeld.m_Text[0] = Sprache.Text(1785);
        verlaengerungOptionSelektfeld.m_Text[1] = Sprache.Text(1786);

        // Last row of the first section: the rectangle is not advanced after it because the next
        // field starts a new section.
        freigabeSelektfeld = new InputSelectfeld();
        freigabeSelektfeld.m_Ebene = 1;
        freigabeSelektfeld.m_Pos = textPosition;
        freigabeSelektfeld.m_Typ = 4;
        freigabeSelektfeld.waehrungsZusatz = " €";
        freigabeSelektfeld.m_Fontgr = 18;
        freigabeSelektfeld.mit_Ueberschrift = false;
        // Fills sixteen entries from the club offer's yearly guaranteed sum; needs the currency
        // suffix set above.
        PrepareFreigabeSelektfeld();

        // Match bonus section; the row height is re-read because each section rectangle can have
        // its own height.
        textPosition = VerhandlungSchirm.GetInstance().Positions[8];
        i = (int)textPosition.height;

        spielPraemieSelektfeld = new InputSelectfeld();
        spielPraemieSelektfeld.m_Ebene = 1;
        spielPraemieSelektfeld.m_Pos = textPosition;
        spielPraemieSelektfeld.m_Typ = 3;
        spielPraemieSelektfeld.waehrungsZusatz = " €";
        spielPraemieSelektfeld.ignoreMinMaxWerte = true;
        spielPraemieSelektfeld.m_Fontgr = 18;
        spielPraemieSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        punktPraemieSelektfeld = new InputSelectfeld();
        punktPraemieSelektfeld.m_Ebene = 1;
        punktPraemieSelektfeld.m_Pos = textPosition;
        punktPraemieSelektfeld.m_Typ = 3;
        punktPraemieSelektfeld.waehrungsZusatz = " €";
        punktPraemieSelektfeld.ignoreMinMaxWerte = true;
        punktPraemieSelektfeld.m_Fontgr = 18;
        punktPraemieSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        torPraemieSelektfeld = new InputSelectfeld();
        torPraemieSelektfeld.m_Ebene = 1;
        torPraemieSelektfeld.m_Pos = textPosition;
        torPraemieSelektfeld.m_Typ = 3;
        torPraemieSelektfeld.waehrungsZusatz = " €";
        torPraemieSelektfeld.ignoreMinMaxWerte = true;
        torPraemieSelektfeld.m_Fontgr = 18;
        torPraemieSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        // Title bonus section, again measured from its own rectangle.
        textPosition = VerhandlungSchirm.GetInstance().Positions[9];
        i = (int)textPosition.height;

        kontiPokalPraemieSelektfeld = new InputSelectfeld();
        kontiPokalPraemieSelektfeld.m_Ebene = 1;
        kontiPokalPraemieSelektfeld.m_Pos = textPosition;
        kontiPokalPraemieSelektfeld.m_Typ = 3;
        kontiPokalPraemieSelektfeld.waehrungsZusatz = " €";
        kontiPokalPraemieSelektfeld.ignoreMinMaxWerte = true;
        kontiPokalPraemieSelektfeld.m_Fontgr = 18;
        kontiPokalPraemieSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        meisterPraemieSonstigeSelektfeld = new InputSelectfeld();
        meisterPraemieSonstigeSelektfeld.m_Ebene = 1;
        meisterPraemieSonstigeSelektfeld.m_Pos = textPosition;
        meisterPraemieSonstigeSelektfeld.m_Typ = 3;
        meisterPraemieSonstigeSelektfeld.waehrungsZusatz = " €";
        meisterPraemieSonstigeSelektfeld.ignoreMinMaxWerte = true;
        meisterPraemieSonstigeSelektfeld.m_Fontgr = 18;
        meisterPraemieSonstigeSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        pokalSiegPraemieSelektfeld = new InputSelectfeld();
        pokalSiegPraemieSelektfeld.m_Ebene = 1;
        pokalSiegPraemieSelektfeld.m_Pos = textPosition;
        pokalSiegPraemieSelektfeld.m_Typ = 3;
        pokalSiegPraemieSelektfeld.waehrungsZusatz = " €";
        pokalSiegPraemieSelektfeld.ignoreMinMaxWerte = true;
        pokalSiegPraemieSelektfeld.m_Fontgr = 18;
        pokalSiegPraemieSelektfeld.mit_Ueberschrift = false;
        textPosition.y = textPosition.y + i;
        textPosition.yMax = textPosition.y + i;

        // Last field of the title section, so the rectangle is not moved on afterwards.
        sonstigeTitelPraemieSelektfeld = new InputSelectfeld();
        sonstigeTitelPraemieSelektfeld.m_Ebene = 1;
        sonstigeTitelPraemieSelektfeld.m_Pos = textPosition;
        sonstigeTitelPraemieSelektfeld.m_Typ = 3;
        sonstigeTitelPraemieSelektfeld.waehrungsZusatz = " €";
        sonstigeTitelPraemieSelektfeld.ignoreMinMaxWerte = true;
        sonstigeTitelPraemieSelektfeld.m_Fontgr = 18;
        sonstigeTitelPraemieSelektfeld.mit_Ueberschrift = false;
        sonstigeTitelPraemieSelektfeld.ignoreMinMaxWerte = true;
        
        // Must come last: it writes into every field created above and would hit a null field if
        // called earlier.
        SynchroSelektfelder();
    }

    /// <summary>
    /// Accepting takes the club's current offer, not the user's demand, as the final contract.
    /// </summary>
    protected override void VertragAkzeptieren()
    {
        // The partner offer is the contract the club put forward.
        Vertrag vertrag = m_Verhandlung.getVertragspartnerAngebotsVertrag();

        // Hands the offer to the user's negotiation store as the club contract, along with the
        // career flag, and then sets the remaining seasons on that same offer object to its term;
        // the byte cast keeps only the low eight bits of the term value.
        m_Nutzer.m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.vereinsvertrag, (Vereinsvertrag)vertrag, realeKarriere);
        ((Vereinsvertrag)vertrag).m_RestLaufzeitSaisons = (byte)vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
        // The base class runs last, after the contract has been stored.
        base.VertragAkzeptieren();
    }

    /// <summary>
    /// Creates the singleton on first use and registers its events exactly once, inside the null
    /// check, so repeated calls do not register handlers twice.
    /// </summary>
    public static VereinsVerhandlungsSchirm GetInstance()
    {
        if (instance == null)
        {
            instance = new VereinsVerhandlungsSchirm();
            instance.CheckInEvents();
        }

        // The base screen singleton is fetched on every call, also when this instance already
        // exists; the returned object is not kept here.
        VerhandlungSchirm.GetInstance();

        return instance;
    }
    /// <summary>
    /// Paints the club's current offer as 19 rows of label and value pairs in the rectangle
    /// Positions[19].
    /// </summary>
    protected override void PaintAngebotText(bool kleinesLabel = false, bool kleineSchrift = false, string zusatzText = "")
    {
        // The passed extra text and small-font flag are ignored: the base always gets an empty
        // extra text and normal font size, while kleinesLabel is passed on.
        zusatzText = "";
        bool kleinere = false;
        base.PaintAngebotText(kleinesLabel, kleinere, zusatzText);

        //------------------------------------------------------------------------
        //  Angebot Ausweiten 
        //------------------------------------------------------------------------

        Rect textPosition = VerhandlungSchirm.GetInstance().Positions[19];
        int i = (int)textPosition.height;

        // Nineteen rows: 0 to 5 contract terms, 10 to 12 match bonuses and 15 to 18 title bonuses,
        // with the remaining rows used as gaps or label-only rows.
        Label[] labels = new Label[19];
        Label[] beschreibung = new Label[19];
        for (int j = 0; j < 19; j++)
        {
            labels[j] = new Label();
            labels[j].m_Farbe = Enums.Farbe.schwarz;
            labels[j].m_Fontgr = 18;
            // Label and value share the same row rectangle; left and right alignment put the
            // caption at the left edge and the amount at the right edge.
            labels[j].m_Pos = textPosition;
            labels[j].m_Alligment = TextAnchor.MiddleLeft;
            labels[j].m_FontStyle = FontStyle.Bold;

            beschreibung[j] = new Label();
            beschreibung[j].m_Farbe = Enums.Farbe.schwarz;
            beschreibung[j].m_Alligment = TextAnchor.MiddleRight;
            beschreibung[j].m_Fontgr = 18;
            beschreibung[j].m_Pos = textPosition;
            beschreibung[j].m_FontStyle = FontStyle.Bold;

            // Same row stepping as InitSelectfelder: move down by one row height, then pin the
            // height to exactly one row.
            textPosition.y = textPosition.y + i;
            textPosition.yMax = textPosition.y + i;
        }

        // Captions get a colon; rows 6 and 7 get no text here, leaving gap rows between the
        // sections.
        labels[0].m_Text = Sprache.Text(340) + ":";
        labels[1].m_Text = Sprache.Text(1787) + ":";
        labels[2].m_Text = Sprache.Text(1768) + ":";
        labels[3].m_Text = Sprache.Text(1769) + ":";
        labels[4].m_Text = Sprache.Text(1789) + ":";
        labels[5].m_Text = Sprache.Text(1790) + ":";
        // A newline caption on rows 8 and 13 acts as a spacer row between sections.
        labels[8].m_Text = "\n";
        // Row 9 shows caption 1791 with a newline value, so it shows no amount; row 10 shows the
        // same caption with the match bonus.
        labels[9].m_Text = Sprache.Text(1791) + ":";
        labels[10].m_Text = Sprache.Text(1791) + ":";
        labels[11].m_Text = Sprache.Text(1792) + ":";
        labels[12].m_Text = Sprache.Text(1793) + ":";
        labels[13].m_Text = "\n";
        // Row 14 likewise has a caption but only a newline value.
        labels[14].m_Text = Sprache.Text(1794) + ":";
        labels[15].m_Text = Sprache.Text(869) + ":";
        labels[16].m_Text = Sprache.Text(1795) + ":";
        labels[17].m_Text = Sprache.Text(1796) + ":";
        labels[18].m_Text = Sprache.Text(1797) + ":";

        int n;
        // Captions are painted before any contract value is read, so they show even if the value
        // part below is not reached.
        for (n = 0; n < 19; n++)
        {
            labels[n].Paint();
        }

        // All values in this column come from the club's offer.
        Vereinsvertrag angebotsVertragVereinsvertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        int iLaufzeit = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
        // A term of exactly one season uses text 755, every other value text 1780; a term of 3
        // gives "3 " plus Sprache.Text(1780).
        if (iLaufzeit == 1)
        {
            beschreibung[0].m_Text = iLaufzeit.ToString() + " " + Sprache.Text(755);
        }
        else
        {
            beschreibung[0].m_Text = iLaufzeit.ToString() + " " + Sprache.Text(1780);
        }

        int iTerminZeit = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine);
        // Only values 0 and 1 get a text; any other value leaves row 1 without a value.
        switch (iTerminZeit)
        {
            case 0:
                beschreibung[1].m_Text = Sprache.Text(260);
                break;
            case 1:
                beschreibung[1].m_Text = Sprache.Text(1781);
                break;
        }
        
        // FormatGTZ is called with 0 and false for every amount in this screen, so all amounts
        // share one format; the currency suffix comes from the matching select field.
        beschreibung[2].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

        int iMonatlGarSumme = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        // The yearly sum is twelve monthly payments; it is the base unit for the release amount
        // below.
        int iJahresGarSumme = iMonatlGarSumme * 12;

        int iHandgeld = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
        int iHandgeldStufe = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        // The fee is monthly guaranteed sum times a factor chosen by stage: stage 0 gives nothing,
        // stages 1 to 10 give stage plus 2 months, stage 11 gives 24 months. Example: monthly
        // 10,000 and stage 3 gives 50,000. A stage above 11 matches no case and leaves the amount
        // equal to one monthly sum.
        int handgeldEUR = iMonatlGarSumme;
        switch (iHandgeldStufe)
        {
            case 0: handgeldEUR = 0; break;
            case 1: handgeldEUR *= 3; break;
            case 2: handgeldEUR *= 4; break;
            case 3: handgeldEUR *= 5; break;
            case 4: handgeldEUR *= 6; break;
            case 5: handgeldEUR *= 7; break;
            case 6: handgeldEUR *= 8; break;
            case 7: handgeldEUR *= 9; break;
            case 8: handgeldEUR *= 10; break;
            case 9: handgeldEUR *= 11; break;
            case 10: handgeldEUR *= 12; break;
            case 11: handgeldEUR *= 24; break;
        }
        // Stage 0 shows text 1772 instead of an amount.
        if (iHandgeldStufe == 0)
        {
            beschreibung[3].m_Text = Sprache.Text(1772);
        }
        else
        {
            beschreibung[3].m_Text = HF.FormatGTZ(handgeldEUR, 0, false) + handgeldSelektfeld.waehrungsZusatz;
        }

        int iverlOptSpieler = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.verlOptSpieler);
        // Only the values 0 and 1 get a text here.
        if (iverlOptSpieler == 0)
        {
            beschreibung[4].m_Text = Sprache.Text(1785);
        }
        else
        if (iverlOptSpieler == 1)
        {
            beschreibung[4].m_Text = Sprache.Text(1786); 
        }

        int freigabestufe = angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeStufe);
        // Stage 0 shows text 1798; any other stage is turned into an amount.
        if (freigabestufe == 0)
        {
            beschreibung[5].m_Text = Sprache.Text(1798);
            
        }
        else 
        {
            // The stage variable is reused to hold the amount: yearly sum times stage. Example:
            // monthly 10,000 and stage 2 give 120,000 × 2 = 240,000.
            freigabestufe = iJahresGarSumme * freigabestufe;
            beschreibung[5].m_Text = HF.FormatGTZ(freigabestufe, 0, false) + freigabeSelektfeld.waehrungsZusatz;
        }
        // Rows 8, 9, 13 and 14 get a newline value so the spacer and caption-only rows show no
        // amount.
        beschreibung[8].m_Text = "\n";
        beschreibung[9].m_Text = "\n";
        beschreibung[10].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie), 0, false) + spielPraemieSelektfeld.waehrungsZusatz;
        beschreibung[11].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie), 0, false) + punktPraemieSelektfeld.waehrungsZusatz;
        beschreibung[12].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie), 0, false) + torPraemieSelektfeld.waehrungsZusatz;
        beschreibung[13].m_Text = "\n";
        beschreibung[14].m_Text = "\n";
        beschreibung[15].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem), 0, false) + kontiPokalPraemieSelektfeld.waehrungsZusatz;
        beschreibung[16].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem), 0, false) + meisterPraemieSonstigeSelektfeld.waehrungsZusatz;
        beschreibung[17].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem), 0, false) + pokalSiegPraemieSelektfeld.waehrungsZusatz;
        beschreibung[18].m_Text = HF.FormatGTZ(angebotsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem), 0, false) + sonstigeTitelPraemieSelektfeld.waehrungsZusatz;

        // Values are painted only after all texts are set; rows 6 and 7 are painted with no text
        // set here.
        for (int j = 0; j < 19; j++)
        {
            beschreibung[j].Paint();
        }
    }

    //------------------------------------------------------------------------
    //  Eigene Forderungen zeichnen 
    //------------------------------------------------------------------------

    protected override void PaintForderungsText(bool klein = false)
    {
        // Paints the user's own demand in the same 19-row layout as the offer column, at
        // Positions[20]; the klein argument is ignored and the base always gets false.
        base.PaintForderungsText(false);

        Rect textPosition = VerhandlungSchirm.GetInstance().Positions[20];
        int i = (int)textPosition.height;

        // Captions and row indices match PaintAngebotText, so offer and demand line up row for
        // row.
        Label[] labels = new Label[19];
        Label[] beschreibung = new Label[19];
        for (int j = 0; j < 19; j++)
        {
            labels[j] = new Label();
            labels[j].m_Farbe = Enums.Farbe.schwarz;
            labels[j].m_Fontgr = 18;
            labels[j].m_Pos = textPosition;
            labels[j].m_Alligment = TextAnchor.MiddleLeft;
            labels[j].m_FontStyle = FontStyle.Bold;

            beschreibung[j] = new Label();
            beschreibung[j].m_Farbe = Enums.Farbe.schwarz;
            beschreibung[j].m_Alligment = TextAnchor.MiddleRight;
            beschreibung[j].m_Fontgr = 18;
            beschreibung[j].m_Pos = textPosition;
            beschreibung[j].m_FontStyle = FontStyle.Bold;

            textPosition.y = textPosition.y + i;
            textPosition.yMax = textPosition.y + i;
        }

        labels[0].m_Text = Sprache.Text(340) + ":";
        labels[1].m_Text = Sprache.Text(1787) + ":";
        labels[2].m_Text = Sprache.Text(1768) + ":";
        labels[3].m_Text = Sprache.Text(1769) + ":";
        labels[4].m_Text = Sprache.Text(1789) + ":";
        labels[5].m_Text = Sprache.Text(1790) + ":";
        labels[8].m_Text = "\n";
        labels[9].m_Text = Sprache.Text(1791) + ":";
        labels[10].m_Text = Sprache.Text(1791) + ":";
        labels[11].m_Text = Sprache.Text(1792) + ":";
        labels[12].m_Text = Sprache.Text(1793) + ":";
        labels[13].m_Text = "\n";
        labels[14].m_Text = Sprache.Text(1794) + ":";
        labels[15].m_Text = Sprache.Text(869) + ":";
        labels[16].m_Text = Sprache.Text(1795) + ":";
        labels[17].m_Text = Sprache.Text(1796) + ":";
        labels[18].m_Text = Sprache.Text(1797) + ":";

        // Captions are painted in every status; only the values below depend on the negotiation
        // state.
        for (int j = 0; j < 19; j++)
        {
            labels[j].Paint();
        }

        // Once the negotiation is rejected, the demand column keeps its captions but shows no
        // values.
        if (m_Verhandlung.getStatus() != Verhandlung.Verhandlungsstatus.abgelehnt)
        {
            // Values here come from the user's own offer contract, the one
            // PaintForderungsSelectfelder edits, so edits show on the next frame.
            Vereinsvertrag forderungsVertragVereinsvertrag = (Vereinsvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

            int iLaufzeit = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
            if (iLaufzeit == 1)
            {
                beschreibung[0].m_Text = iLaufzeit.ToString() + " " + Sprache.Text(755);
            }
            else
            {
                beschreibung[0].m_Text = iLaufzeit.ToString() + " " + Sprache.Text(1780);
            }

            int iTerminZeit = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine);
            switch (iTerminZeit)
            {
                case 0:
                    beschreibung[1].m_Text = Sprache.Text(260);
                    break;
                case 1:
                    beschreibung[1].m_Text = Sprache.Text(1781);
                    break;
            }

            beschreibung[2].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

            int iMonatlGarSumme = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
            int iJahresGarSumme = iMonatlGarSumme * 12;

            int iHandgeld = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
            int iHandgeldStufe = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
            // Same stage-to-months table as in PaintAngebotText, applied to the demand's own
            // monthly sum; stage 11 means 24 months.
            int handgeldEUR = iMonatlGarSumme;
            switch (iHandgeldStufe)
            {
                case 0: handgeldEUR = 0; break;
                case 1: handgeldEUR *= 3; break;
                case 2: handgeldEUR *= 4; break;
                case 3: handgeldEUR *= 5; break;
                case 4: handgeldEUR *= 6; break;
                case 5: handgeldEUR *= 7; break;
                case 6: handgeldEUR *= 8; break;
                case 7: handgeldEUR *= 9; break;
                case 8: handgeldEUR *= 10; break;
                case 9: handgeldEUR *= 11; break;
                case 10: handgeldEUR *= 12; break;
                case 11: handgeldEUR *= 24; break;
            }
            if (iHandgeldStufe == 0)
            {
                beschreibung[3].m_Text = Sprache.Text(1772);
            }
            else
            {
                beschreibung[3].m_Text = HF.FormatGTZ(handgeldEUR, 0, false) + handgeldSelektfeld.waehrungsZusatz;
            }

            int iverlOptSpieler = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.verlOptSpieler);
            if (iverlOptSpieler == 0)
            {
                beschreibung[4].m_Text = Sprache.Text(1785);
            }
            else if (iverlOptSpieler == 1)
            {
                beschreibung[4].m_Text = Sprache.Text(1786);
            }

            int freigabestufe = forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeStufe);
            if (freigabestufe == 0)
            {
                beschreibung[5].m_Text = Sprache.Text(1798);
            }
            else
            {
                // Yearly sum of the demand times stage; a stage of 0 is caught above and shows
                // text 1798.
                freigabestufe = iJahresGarSumme * freigabestufe;
                beschreibung[5].m_Text = HF.FormatGTZ(freigabestufe, 0, false) + freigabeSelektfeld.waehrungsZusatz;
            }
            beschreibung[8].m_Text = "\n";
            beschreibung[9].m_Text = "\n";
            beschreibung[10].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie), 0, false) + spielPraemieSelektfeld.waehrungsZusatz;
            beschreibung[11].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie), 0, false) + punktPraemieSelektfeld.waehrungsZusatz;
            beschreibung[12].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie), 0, false) + torPraemieSelektfeld.waehrungsZusatz;
            beschreibung[13].m_Text = "\n";
            beschreibung[14].m_Text = "\n";
            beschreibung[15].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem), 0, false) + kontiPokalPraemieSelektfeld.waehrungsZusatz;
            beschreibung[16].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem), 0, false) + meisterPraemieSonstigeSelektfeld.waehrungsZusatz;
            beschreibung[17].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem), 0, false) + pokalSiegPraemieSelektfeld.waehrungsZusatz;
            beschreibung[18].m_Text = HF.FormatGTZ(forderungsVertragVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem), 0, false) + sonstigeTitelPraemieSelektfeld.waehrungsZusatz;

            // The value labels are painted only inside the non-rejected branch.
            for (int k = 0; k < 19; k++)
            {
                beschreibung[k].Paint();
            }
        }
    }

    /// <summary>
    /// Forderungsselectfelder bearbeiten
    /// </summary>
    protected override void PaintForderungsSelectfelder()
    {
        // Runs every frame: draws each demand field, reads the user's input from it and writes the
        // change into the user's own offer contract. The list fields are read with PaintSync and
        // change by one stage; the numeric fields are read with PaintKlickbar and change by a step
        // or by a typed value.
        bool refreshNecessary = false;

        int i;

        // Reloads m_intWert and hiddenValue of the eight numeric fields from the demand contract
        // first, so hiddenValue only differs from the contract later in this frame if the field
        // itself changed it during painting.
        updateKlickFeldWert();

        // Every write below goes to this contract; the club's offer is only read for base amounts.
        Vereinsvertrag forderungsVertrag = (Vereinsvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        i = 0;
        // PaintSync reports input through i: -1 means one stage down, 1 means one stage up, and
        // any other value leaves the contract unchanged.
        laufzeitSelektfeld.PaintSync(ref i);
        switch (i)
        {
            case -1:
                forderungsVertrag.decreaseWert(VertragsWert.VertragsWertTyp.laufzeit);
                break;
            case 1:
                forderungsVertrag.increaseWert(VertragsWert.VertragsWertTyp.laufzeit);
                break;
        }

        i = 0;
        // Same pattern for the appointment-time choice.
        terminzeitSelektfeld.PaintSync(ref i);
        switch (i)
        {
            case -1:
                forderungsVertrag.decreaseWert(VertragsWert.VertragsWertTyp.zeitFuerTermine);
                break;
            case 1:
                forderungsVertrag.increaseWert(VertragsWert.VertragsWertTyp.zeitFuerTermine);
                break;
        }

        bool changeWerteStufen = false;
        int returnValue = 0;
        i = 0;
        // PaintKlickbar sets i to 1 or -1 for step buttons, sets changeWerteStufen when click mode
        // is requested, and returns -999 when click mode ends; step changes set refreshNecessary
        // so the field texts are rebuilt at the end.
        returnValue = garantieSummeSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                refreshNecessary = true;
                break;
        }
        // Entering click mode on this field first closes click mode on all numeric fields and
        // commits their pending values (activateKlickFeld).
        if (changeWerteStufen == true)
        {
            activateKlickFeld(garantieSummeSelektfeld);
        }
        // Without a step press, any value the field holds in hiddenValue (for example a typed
        // amount) is copied into the contract; comparing first avoids calling setWert when nothing
        // changed.
        if (i == 0)
        {
            if (garantieSummeSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSummeSelektfeld.hiddenValue);
            }

        }
        // Leaving click mode commits the field's hiddenValue and updates its shown text.
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        }

            i = 0;
            // Signing fee stage: after the stage is moved, the fee amount is worked out again so
            // stage and amount stay in step.
            handgeldSelektfeld.PaintSync(ref i);
        switch (i)
        {
            case -1:
                // The case-local variable names differ from the ones in case 1 because both are
                // declared in the scope of the same switch.
                Vereinsvertrag angebotsVertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

                forderungsVertrag.decreaseWert(VertragsWert.VertragsWertTyp.handgeldStufe);

                int ihandgeld = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);

                int ihandgeldStufe = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);

                // The base is the club offer's monthly sum, not the demand's, so the fee follows
                // the club's salary level even if the user asks for a different salary.
                int iGarSumme = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                switch (ihandgeldStufe)
                {
                    case 0: iGarSumme = 0; break;
                    case 1: iGarSumme *= 3; break; 
                    case 2: iGarSumme *= 4; break; 
                    case 3: iGarSumme *= 5; break; 
                    case 4: iGarSumme *= 6; break; 
                    case 5: iGarSumme *= 7; break; 
                    case 6: iGarSumme *= 8; break; 
                    case 7: iGarSumme *= 9; break; 
                    case 8: iGarSumme *= 10; break; 
                    case 9: iGarSumme *= 11; break; 
                    case 10: iGarSumme *= 12; break; 
                    case 11: iGarSumme *= 24; break;
                }

                // Example: club monthly 10,000 and new stage 11 store 240,000 as the fee; stage 0
                // stores 0.
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, iGarSumme);

                break;
            case 1:
                // Mirror of the decrease case, working out the fee after the stage goes up.
                Vereinsvertrag angebotsVertrag2 = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

                forderungsVertrag.increaseWert(VertragsWert.VertragsWertTyp.handgeldStufe);

                int ihandgeld2 = angebotsVertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);

                int ihandgeldStufe2 = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);

                // Same factor table as PrepareHandgeldSelektfeld: stage 1 gives 3 months, stage 10
                // gives 12 months.
                int iGarSumme2 = angebotsVertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
                switch (ihandgeldStufe2)
                {
                    case 0: iGarSumme2 = 0; break;
                    case 1: iGarSumme2 *= 3; break; 
                    case 2: iGarSumme2 *= 4; break; 
                    case 3: iGarSumme2 *= 5; break; 
                    case 4: iGarSumme2 *= 6; break; 
                    case 5: iGarSumme2 *= 7; break; 
                    case 6: iGarSumme2 *= 8; break; 
                    case 7: iGarSumme2 *= 9; break; 
                    case 8: iGarSumme2 *= 10; break; 
                    case 9: iGarSumme2 *= 11; break; 
                    case 10: iGarSumme2 *= 12; break; 
                    case 11: iGarSumme2 *= 24; break;
                }

                // The stored amount matches the text that handgeldSelektfeld shows for the new
                // index.
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, iGarSumme2);

                break;
        }


        i = 0;
        // Extension-option choice; the stage is changed and nothing else is worked out.
        verlaengerungOptionSelektfeld.PaintSync(ref i);
        switch (i)
        {
            case -1:
                forderungsVertrag.decreaseWert(VertragsWert.VertragsWertTyp.verlOptSpieler);
                break;
            case 1:
                forderungsVertrag.increaseWert(VertragsWert.VertragsWertTyp.verlOptSpieler);
                break;
        }

        i = 0;
        // Release stage: after each stage change the release amount freigabeFuerXEur is worked out
        // and stored.
        freigabeSelektfeld.PaintSync(ref i);
        switch (i)
        {
            case -1:
                // On decrease, the amount is taken from the user's player's market value instead
                // of the club offer.
                Vereinsvertrag angebotsVertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

                forderungsVertrag.decreaseWert(VertragsWert.VertragsWertTyp.freigabeStufe);

                int freigabeStufe = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeStufe);
                // Market value times a quarter per stage, cut to int. Example: market value
                // 2,000,000 and stage 3 give 2,000,000 × 0.75 = 1,500,000; stage 0 gives 0.
                int nspielermarktwert = (int)(m_Nutzer.m_NutzerSpieler.GetMarktWert() * (0.25f * freigabeStufe));
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeFuerXEur, nspielermarktwert);
                break;
            case 1:
                // On increase, the amount is derived from the club offer's yearly guaranteed sum,
                // the same base as the texts built by PrepareFreigabeSelektfeld.
                Vereinsvertrag angebotsVertrag2 = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

                forderungsVertrag.increaseWert(VertragsWert.VertragsWertTyp.freigabeStufe);

                int freigabeStufe2 = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeStufe);

                // Example: club monthly 10,000 gives a yearly 120,000; new stage 2 stores 240,000.
                int iGarSumme = angebotsVertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12;
                if (freigabeStufe2 != 0)
                {
                    freigabeStufe2 = iGarSumme * freigabeStufe2;
                }

                // A stage of 0 skips the multiplication and stores 0.
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeFuerXEur, freigabeStufe2);
                break;
        }

        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        // Match bonus: same step, click-mode and commit handling as the guaranteed sum; each
        // numeric field starts from a fresh changeWerteStufen, returnValue and i so a result from
        // the previous field is not carried over.
        returnValue = spielPraemieSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.spielPraemie);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.spielPraemie);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(spielPraemieSelektfeld);
        }
        if (i == 0)
        {
            if (spielPraemieSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.spielPraemie, spielPraemieSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.spielPraemie);
        }

        // Point bonus, same handling.
        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        returnValue = punktPraemieSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.punktPraemie);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.punktPraemie);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(punktPraemieSelektfeld);
        }
        if (i == 0)
        {
            if (punktPraemieSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.punktPraemie, punktPraemieSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.punktPraemie);
        }

        // Goal bonus, same handling.
        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        returnValue = torPraemieSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.torPraemie);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.torPraemie);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(torPraemieSelektfeld);
        }
        if (i == 0)
        {
            if (torPraemieSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.torPraemie, torPraemieSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.torPraemie);
        }

        // Continental cup bonus, same handling.
        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        returnValue = kontiPokalPraemieSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.kontPokPraem);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.kontPokPraem);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(kontiPokalPraemieSelektfeld);
        }
        if (i == 0)
        {
            if (kontiPokalPraemieSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.kontPokPraem, kontiPokalPraemieSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.kontPokPraem);
        }


        // This field edits aufstiegPraem, same handling.
        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        returnValue = meisterPraemieSonstigeSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.aufstiegPraem);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.aufstiegPraem);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(meisterPraemieSonstigeSelektfeld);
        }
        if (i == 0)
        {
            if (meisterPraemieSonstigeSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, meisterPraemieSonstigeSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.aufstiegPraem);
        }


        // Cup win bonus, same handling.
        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        returnValue = pokalSiegPraemieSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.pokalsiegPraem);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.pokalsiegPraem);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(pokalSiegPraemieSelektfeld);
        }
        if (i == 0)
        {
            if (pokalSiegPraemieSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, pokalSiegPraemieSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
        }

        // Other titles bonus, same handling.
        changeWerteStufen = false;
        returnValue = 0;
        i = 0;
        returnValue = sonstigeTitelPraemieSelektfeld.PaintKlickbar(ref changeWerteStufen, ref i);
        switch (i)
        {
            case 1:
                forderungsVertrag.increaseWertStep(VertragsWert.VertragsWertTyp.sonstTitelPraem);
                refreshNecessary = true;
                break;
            case -1:
                forderungsVertrag.decreaseWertStep(VertragsWert.VertragsWertTyp.sonstTitelPraem);
                refreshNecessary = true;
                break;
        }
        if (changeWerteStufen == true)
        {
            activateKlickFeld(sonstigeTitelPraemieSelektfeld);
        }
        if (i == 0)
        {
            if (sonstigeTitelPraemieSelektfeld.hiddenValue != forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem))
            {
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, sonstigeTitelPraemieSelektfeld.hiddenValue);
            }

        }
        if (returnValue == -999)
        {
            deactivateKlickfeld(VertragsWert.VertragsWertTyp.sonstTitelPraem);
        }


        // After step changes the contract has moved by a step the fields don't show yet, so their
        // single texts are rebuilt from the demand contract.
        if (refreshNecessary)
        {
            UpdateStufenSelektfelder();
        }
    }

    /// <summary>
    /// Resetting this screen sends the office view back to the club offers screen.
    /// </summary>
    public override void SchirmZuruecksetzen()
    {
        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.VereinsAngebote;
    }

    /// <summary>
    /// Seeds every field from the club's current offer: list indices for the stage fields, a single
    /// formatted text for the amount fields, then the numeric field values via
    /// updateKlickSelektfeldWerte.
    /// </summary>
    public override void SynchroSelektfelder()
    {
        // The source is the club's offer, so after this call the demand fields start at what the
        // club proposed.
        Vereinsvertrag angebotsVertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        // The term list starts at one season at index 0, so a term of 3 seasons selects index 2.
        laufzeitSelektfeld.m_Wert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) - 1;
        terminzeitSelektfeld.m_Wert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine);
        handgeldSelektfeld.m_Wert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        verlaengerungOptionSelektfeld.m_Wert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.verlOptSpieler);
        freigabeSelektfeld.m_Wert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeStufe);
        
        // The amount fields show just one text, the current value; each is set back to one entry
        // before text 0 is written.
        garantieSummeSelektfeld.m_TextAnzahl = 1;
        garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;
        
        spielPraemieSelektfeld.m_TextAnzahl = 1;
        spielPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie), 0, false) + spielPraemieSelektfeld.waehrungsZusatz;
        
        punktPraemieSelektfeld.m_TextAnzahl = 1;
        punktPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie), 0, false) + punktPraemieSelektfeld.waehrungsZusatz;

        torPraemieSelektfeld.m_TextAnzahl = 1;
        torPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie), 0, false) + torPraemieSelektfeld.waehrungsZusatz;

        kontiPokalPraemieSelektfeld.m_TextAnzahl = 1;
        kontiPokalPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem), 0, false) + kontiPokalPraemieSelektfeld.waehrungsZusatz;

        meisterPraemieSonstigeSelektfeld.m_TextAnzahl = 1;
        meisterPraemieSonstigeSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem), 0, false) + meisterPraemieSonstigeSelektfeld.waehrungsZusatz;

        pokalSiegPraemieSelektfeld.m_TextAnzahl = 1;
        pokalSiegPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem), 0, false) + pokalSiegPraemieSelektfeld.waehrungsZusatz;

        sonstigeTitelPraemieSelektfeld.m_TextAnzahl = 1;
        sonstigeTitelPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem), 0, false) + sonstigeTitelPraemieSelektfeld.waehrungsZusatz;


        // Loads m_intWert and hiddenValue of the numeric fields from the club offer as well;
        // PaintForderungsSelectfelder reloads them from the demand at the start of each frame.
        updateKlickSelektfeldWerte();
    }

    /// <summary>
    /// Rebuilds the shown text of the eight amount fields from the demand contract; list fields are
    /// not touched.
    /// </summary>
    private void UpdateStufenSelektfelder()
    {
        
        // Reads the demand, because it runs after step changes to that contract.
        Vereinsvertrag forderungsVertrag = (Vereinsvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        garantieSummeSelektfeld.m_TextAnzahl = 1;
        garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;

        spielPraemieSelektfeld.m_TextAnzahl = 1;
        spielPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie), 0, false) + spielPraemieSelektfeld.waehrungsZusatz;

        punktPraemieSelektfeld.m_TextAnzahl = 1;
        punktPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie), 0, false) + punktPraemieSelektfeld.waehrungsZusatz;

        torPraemieSelektfeld.m_TextAnzahl = 1;
        torPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie), 0, false) + torPraemieSelektfeld.waehrungsZusatz;

        kontiPokalPraemieSelektfeld.m_TextAnzahl = 1;
        kontiPokalPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem), 0, false) + kontiPokalPraemieSelektfeld.waehrungsZusatz;

        meisterPraemieSonstigeSelektfeld.m_TextAnzahl = 1;
        meisterPraemieSonstigeSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem), 0, false) + meisterPraemieSonstigeSelektfeld.waehrungsZusatz;

        pokalSiegPraemieSelektfeld.m_TextAnzahl = 1;
        pokalSiegPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem), 0, false) + pokalSiegPraemieSelektfeld.waehrungsZusatz;

        sonstigeTitelPraemieSelektfeld.m_TextAnzahl = 1;
        sonstigeTitelPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem), 0, false) + sonstigeTitelPraemieSelektfeld.waehrungsZusatz;
    }

    /// <summary>
    /// Copies the club offer's amounts into both m_intWert and hiddenValue of every numeric field,
    /// so the two start equal and the commit check in PaintForderungsSelectfelder sees no change.
    /// </summary>
    private void updateKlickSelektfeldWerte()
    {
        Vereinsvertrag angebotsVertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        sonstigeTitelPraemieSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem);
        pokalSiegPraemieSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
        meisterPraemieSonstigeSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem);
        kontiPokalPraemieSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem);
        garantieSummeSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        spielPraemieSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie);
        punktPraemieSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie);
        torPraemieSelektfeld.m_intWert = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie);

        // hiddenValue is what later gets written into the demand contract, so starting it equal to
        // the offer means the demand takes the offer's amounts unless the user changes them.
        sonstigeTitelPraemieSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem);
        pokalSiegPraemieSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
        meisterPraemieSonstigeSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem);
        kontiPokalPraemieSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem);
        garantieSummeSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        spielPraemieSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie);
        punktPraemieSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie);
        torPraemieSelektfeld.hiddenValue = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie);
    }

    /// <summary>
    /// Same as updateKlickSelektfeldWerte but from the demand contract; it runs at the start of
    /// each frame and after every click-mode change, so the fields always start from the stored
    /// demand.
    /// </summary>
    private void updateKlickFeldWert()
    {
        Vereinsvertrag forderungsVertrag = (Vereinsvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        sonstigeTitelPraemieSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem);
        pokalSiegPraemieSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
        meisterPraemieSonstigeSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem);
        kontiPokalPraemieSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem);
        garantieSummeSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        spielPraemieSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie);
        punktPraemieSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie);
        torPraemieSelektfeld.m_intWert = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie);

        // Setting hiddenValue equal to the contract value means a later difference can only come
        // from the field changing it.
        sonstigeTitelPraemieSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem);
        pokalSiegPraemieSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
        meisterPraemieSonstigeSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem);
        kontiPokalPraemieSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem);
        garantieSummeSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
        spielPraemieSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie);
        punktPraemieSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie);
        torPraemieSelektfeld.hiddenValue = forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie);
    }

    /// <summary>
    /// Leaves click mode on every numeric field and commits each field's pending hiddenValue into
    /// the demand before the chosen field enters click mode.
    /// </summary>
    private void activateKlickFeld(InputSelectfeld chosenFeld)
    {
        Vereinsvertrag forderungsVertrag = (Vereinsvertrag)m_Verhandlung.getEigenerAngebotsVertrag();

        // ResetKlickmodus returning true means the field was in click mode; only then is its
        // hiddenValue written and its text rebuilt.
        if (spielPraemieSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.spielPraemie, spielPraemieSelektfeld.hiddenValue);
            spielPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie), 0, false) + spielPraemieSelektfeld.waehrungsZusatz;
        }
        if (punktPraemieSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.punktPraemie, punktPraemieSelektfeld.hiddenValue);
            punktPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie), 0, false) + punktPraemieSelektfeld.waehrungsZusatz;
        }
        if (torPraemieSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.torPraemie, torPraemieSelektfeld.hiddenValue);
            torPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie), 0, false) + torPraemieSelektfeld.waehrungsZusatz;
        }
        if (kontiPokalPraemieSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.kontPokPraem, kontiPokalPraemieSelektfeld.hiddenValue);
            kontiPokalPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem), 0, false) + kontiPokalPraemieSelektfeld.waehrungsZusatz;
        }
        if (meisterPraemieSonstigeSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, meisterPraemieSonstigeSelektfeld.hiddenValue);
            meisterPraemieSonstigeSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem), 0, false) + meisterPraemieSonstigeSelektfeld.waehrungsZusatz;
        }
        if (pokalSiegPraemieSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, pokalSiegPraemieSelektfeld.hiddenValue);
            pokalSiegPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem), 0, false) + pokalSiegPraemieSelektfeld.waehrungsZusatz;
        }
        if (sonstigeTitelPraemieSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, sonstigeTitelPraemieSelektfeld.hiddenValue);
            sonstigeTitelPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem), 0, false) + sonstigeTitelPraemieSelektfeld.waehrungsZusatz;
        }
        // The chosen field is also reset here if it was in click mode, before it is entered again
        // below.
        if (garantieSummeSelektfeld.ResetKlickmodus() == true)
        {
            forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSummeSelektfeld.hiddenValue);
            garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;
        }

        // Entered after all resets, so the resets above cannot end click mode on the chosen field
        // again.
        chosenFeld.EnterKlickmodus();
        // Reloads field values from the demand, which now holds any values just committed.
        updateKlickFeldWert();
    }

    /// <summary>
    /// Ends click mode for one field type: writes that field's hiddenValue into the demand and
    /// refreshes its shown text. A type that is not one of the eight amount fields only triggers
    /// the reload at the end.
    /// </summary>
    private void deactivateKlickfeld(VertragsWert.VertragsWertTyp chosenType)
    {
        Vereinsvertrag forderungsVertrag = (Vereinsvertrag)m_Verhandlung.getEigenerAngebotsVertrag();
        // Each case ties a contract value type to its field; aufstiegPraem maps to
        // meisterPraemieSonstigeSelektfeld.
        switch (chosenType)
        {
            case VertragsWert.VertragsWertTyp.monatlicheGSumme:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSummeSelektfeld.hiddenValue);
                garantieSummeSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + garantieSummeSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.sonstTitelPraem:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, sonstigeTitelPraemieSelektfeld.hiddenValue);
                sonstigeTitelPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem), 0, false) + sonstigeTitelPraemieSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.pokalsiegPraem:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, pokalSiegPraemieSelektfeld.hiddenValue);
                pokalSiegPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem), 0, false) + pokalSiegPraemieSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.aufstiegPraem:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, meisterPraemieSonstigeSelektfeld.hiddenValue);
                meisterPraemieSonstigeSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem), 0, false) + meisterPraemieSonstigeSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.kontPokPraem:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.kontPokPraem, kontiPokalPraemieSelektfeld.hiddenValue);
                kontiPokalPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem), 0, false) + kontiPokalPraemieSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.torPraemie:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.torPraemie, torPraemieSelektfeld.hiddenValue);
                torPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie), 0, false) + torPraemieSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.punktPraemie:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.punktPraemie, punktPraemieSelektfeld.hiddenValue);
                punktPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie), 0, false) + punktPraemieSelektfeld.waehrungsZusatz;
                break;
            case VertragsWert.VertragsWertTyp.spielPraemie:
                forderungsVertrag.setWert(VertragsWert.VertragsWertTyp.spielPraemie, spielPraemieSelektfeld.hiddenValue);
                spielPraemieSelektfeld.m_Text[0] = HF.FormatGTZ(forderungsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie), 0, false) + spielPraemieSelektfeld.waehrungsZusatz;
                break;
        }

        // The reload keeps m_intWert and hiddenValue equal to the contract after the commit.
        updateKlickFeldWert();
    }

    /// <summary>
    /// Builds the twelve signing fee choices from the club offer's monthly guaranteed sum, using
    /// the same stage table as the fee calculations above.
    /// </summary>
    private void PrepareHandgeldSelektfeld()
    {
        Vereinsvertrag angebotsVertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        // Index 0 shows text 1772 and matches stage 0, where the fee is nothing.
        handgeldSelektfeld.m_TextAnzahl = 12;
        handgeldSelektfeld.m_Text[0] = Sprache.Text(1772);
        int iMonatlGarSumme = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);

        // Indices 1 to 10 give 3 to 12 monthly sums. Example: monthly 10,000 gives 30,000 at index
        // 1 and 120,000 at index 10.
        for (int j = 1; j < 11; j++)
        {
            handgeldSelektfeld.m_Text[j] = HF.FormatGTZ(iMonatlGarSumme * (j + 2), 0, false) + handgeldSelektfeld.waehrungsZusatz;
        }
        // The last stage jumps to 24 monthly sums, 240,000 for a monthly 10,000.
        handgeldSelektfeld.m_Text[11] = HF.FormatGTZ(iMonatlGarSumme * 24, 0, false) + handgeldSelektfeld.waehrungsZusatz;
    }

    /// <summary>
    /// Builds sixteen release choices: index 0 shows text 1798, indices 1 to 15 show one to fifteen
    /// yearly guaranteed sums of the club offer.
    /// </summary>
    private void PrepareFreigabeSelektfeld()
    {
        Vereinsvertrag angebotsVertrag = (Vereinsvertrag)m_Verhandlung.getVertragspartnerAngebotsVertrag();

        freigabeSelektfeld.m_TextAnzahl = 16;
        freigabeSelektfeld.m_Text[0] = Sprache.Text(1798);
        // Despite the name, this variable holds the monthly sum times 12, the yearly sum.
        int iMonatlGarSumme = angebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12;

        // Example: yearly 120,000 gives 120,000 at index 1 and 1,800,000 at index 15, matching
        // what the increase case in PaintForderungsSelectfelder stores for that stage.
        for (int j = 1; j < 16; j++)
        {
            freigabeSelektfeld.m_Text[j] = HF.FormatGTZ(iMonatlGarSumme * j, 0, false) + freigabeSelektfeld.waehrungsZusatz;
        }
    }

    /// <summary>
    /// Casts the current negotiation to a club negotiation; a negotiation of another type makes the
    /// cast throw.
    /// </summary>
    public Vereinsvertrag getVereinsvertrag()
    {
        return ((Vereinsverhandlung)m_Verhandlung).getVereinsvertrag();
    }

    /// <summary>
    /// Same cast as getVereinsvertrag, returning the club taking part in the negotiation.
    /// </summary>
    public Verein getVerein()
    {
        return ((Vereinsverhandlung)m_Verhandlung).getVerein();
    }
}
