/*
 * Shows a club's trophy counts in one of two views, national or international, which two buttons
 * below the trophy area switch between. GetInstance keeps one shared dialog. On first use it
 * creates the dialog and hooks it to the repaint event. On every call it re-runs SetSchirm, which
 * lays out the labels and then fills them through SetTexte. SetTexte picks the national or
 * international filler by m_Anzeigemodus, and that filler writes the headings, loads the trophy
 * textures into the shared image array and, when a club is set, writes the counts. Paint reads the
 * same mode to choose what to draw, and PaintNavi changes the mode and refills the texts when a
 * button is clicked.
 */
using UnityEngine;

public class VereinDialog_Eigene_Erfolge : PopDialog
{
    private static VereinDialog_Eigene_Erfolge instance;

    public int ButtonSelektiert;

    public int SelTabelle;

    private Pokal pPokal;

    private Welt pWelt;

    public Label pokal1Ueberschriften;

    private Label pokal1Werte;

    public Label pokal2Ueberschriften;

    private Label pokal2Werte;

    public Label pokal3Ueberschriften;

    private Label pokal3Werte;

    private Label pokal4Ueberschriften;

    private Label pokal4Werte;

    private Label pokal5Ueberschriften;

    private Label pokal5Werte;

    private Label weltranglisteUeberschriften;

    private Label weltranglisteWerte;

    private Button national_Button;

    private Button international_Button;

    /// <summary>
    /// Display mode read by SetTexte, Paint and PaintNavi: 0 selects the national view and 1 the
    /// international one. With any other value SetTexte changes nothing and Paint draws only the
    /// background and the two buttons.
    /// </summary>
    private int m_Anzeigemodus;

    private Verein verein;

    /// <summary>
    /// Setting the club refills the label texts at once, so the counts follow the new club without
    /// waiting for the next SetSchirm call.
    /// </summary>
    public Verein m_Verein
    {
        get
        {
            return verein;
        }
        set
        {
            verein = value;
            SetTexte();
        }
    }

    /// <summary>
    /// Loaded only by the national filler and drawn only by the national painter, as a backdrop
    /// behind the first national image.
    /// </summary>
    private Texture2D schalenBild;

    /// <summary>
    /// Shared by both views. The national filler writes slots 0 to 3 and the international filler
    /// writes slots 0 to 4, so the content follows whichever filler ran last. Slot 5 is not written
    /// by any code in this class.
    /// </summary>
    private Texture2D[] nationalPokalBilder = new Texture2D[6];

    public VereinDialog_Eigene_Erfolge()
    {
    }

    /// <summary>
    /// Clears the shared instance so the next GetInstance builds a fresh dialog, and resets this
    /// object's mode to the national view.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        m_Anzeigemodus = 0;
    }

    /// <summary>
    /// Both branches re-run SetSchirm and SetTexte, so layout and texts are refreshed on every
    /// call. Only the creating call subscribes RePaint.
    /// </summary>
    public static VereinDialog_Eigene_Erfolge GetInstance()
    {
        if (instance == null)
        {
            instance = new VereinDialog_Eigene_Erfolge();
            instance.CheckInEvents();
            instance.SetSchirm();
            instance.SetTexte();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }

        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false; instance.mitIconMenue = false;
        instance.mit_Logo = false;

        return instance;
    }

    /// <summary>
    /// Creates each button and label only once, then on every call reapplies position, style and an
    /// empty text before refilling the texts through SetTexte. A changed entry in PositionHolder
    /// therefore takes effect on the next call.
    /// </summary>
    public override void SetSchirm()
    {
        if (national_Button == null)
        {
            national_Button = new Button();
        }

        national_Button.m_Fontgr = 16;
        // The buttons take their rectangles from PositionHolder.AufstellungPositions entries 12
        // and 13, not from VereinDialogPos like the labels.
        national_Button.m_Pos = PositionHolder.AufstellungPositions[12];
        national_Button.m_Text = Sprache.Text(1256);
        national_Button.m_Typ = 25;

        if (international_Button == null)
        {
            international_Button = new Button();
        }

        international_Button.m_Fontgr = 16;
        international_Button.m_Pos = PositionHolder.AufstellungPositions[13];
        international_Button.m_Text = Sprache.Text(751);
        international_Button.m_Typ = 25;

        if (pokal1Ueberschriften == null)
        {
            pokal1Ueberschriften = new Label();
        }

        pokal1Ueberschriften.m_Pos = PositionHolder.VereinDialogPos[49];
        pokal1Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
        pokal1Ueberschriften.m_Farbe = Enums.Farbe.weiss;
        pokal1Ueberschriften.m_FontStyle = FontStyle.Bold;
        pokal1Ueberschriften.m_Fontgr = 22;
        // Cleared here; SetTexte at the end of this method writes the real heading.
        pokal1Ueberschriften.m_Text = "";

        if (pokal1Werte == null)
        {
            pokal1Werte = new Label();
        }

        pokal1Werte.m_Pos = PositionHolder.VereinDialogPos[50];
        pokal1Werte.m_Alligment = TextAnchor.UpperLeft;
        pokal1Werte.m_Farbe = Enums.Farbe.weiss;
        pokal1Werte.m_FontStyle = FontStyle.Bold;
        pokal1Werte.m_Fontgr = 22;
        pokal1Werte.m_Text = "";

        if (pokal2Ueberschriften == null)
        {
            pokal2Ueberschriften = new Label();
        }

        pokal2Ueberschriften.m_Pos = PositionHolder.VereinDialogPos[40];
        pokal2Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
        pokal2Ueberschriften.m_Farbe = Enums.Farbe.weiss;
        pokal2Ueberschriften.m_FontStyle = FontStyle.Bold;
        pokal2Ueberschriften.m_Fontgr = 22;
        pokal2Ueberschriften.m_Text = "";

        if (pokal2Werte == null)
        {
            pokal2Werte = new Label();
        }

        pokal2Werte.m_Pos = PositionHolder.VereinDialogPos[41];
        pokal2Werte.m_Alligment = TextAnchor.UpperLeft;
        pokal2Werte.m_Farbe = Enums.Farbe.weiss;
        pokal2Werte.m_FontStyle = FontStyle.Bold;
        pokal2Werte.m_Fontgr = 22;
        pokal2Werte.m_Text = "";

        if (pokal3Ueberschriften == null)
        {
            pokal3Ueberschriften = new Label();
        }

        pokal3Ueberschriften.m_Pos = PositionHolder.VereinDialogPos[38];
        pokal3Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
        pokal3Ueberschriften.m_Farbe = Enums.Farbe.weiss;
        pokal3Ueberschriften.m_FontStyle = FontStyle.Bold;
        pokal3Ueberschriften.m_Fontgr = 22;
        pokal3Ueberschriften.m_Text = "";

        if (pokal3Werte == null)
        {
            pokal3Werte = new Label();
        }

        pokal3Werte.m_Pos = PositionHolder.VereinDialogPos[39];
        pokal3Werte.m_Alligment = TextAnchor.UpperLeft;
        pokal3Werte.m_Farbe = Enums.Farbe.weiss;
        pokal3Werte.m_FontStyle = FontStyle.Bold;
        pokal3Werte.m_Fontgr = 22;
        pokal3Werte.m_Text = "";

        if (pokal4Ueberschriften == null)
        {
            pokal4Ueberschriften = new Label();
        }

        pokal4Ueberschriften.m_Pos = PositionHolder.VereinDialogPos[47];
        pokal4Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
        pokal4Ueberschriften.m_Farbe = Enums.Farbe.weiss;
        pokal4Ueberschriften.m_FontStyle = FontStyle.Bold;
        pokal4Ueberschriften.m_Fontgr = 22;
        pokal4Ueberschriften.m_Text = "";

        if (pokal4Werte == null)
        {
            pokal4Werte = new Label();
        }

        pokal4Werte.m_Pos = PositionHolder.VereinDialogPos[48];
        pokal4Werte.m_Alligment = TextAnchor.UpperLeft;
        pokal4Werte.m_Farbe = Enums.Farbe.weiss;
        pokal4Werte.m_FontStyle = FontStyle.Bold;
        pokal4Werte.m_Fontgr = 22;
        pokal4Werte.m_Text = "";

        if (pokal5Ueberschriften == null)
        {
            pokal5Ueberschriften = new Label();
        }

        // The fifth pair uses VereinDialogPos entries 51 and 52, the same entries the
        // weltrangliste labels receive below.
        pokal5Ueberschriften.m_Pos = PositionHolder.VereinDialogPos[51];
        pokal5Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
        pokal5Ueberschriften.m_Farbe = Enums.Farbe.weiss;
        pokal5Ueberschriften.m_FontStyle = FontStyle.Bold;
        pokal5Ueberschriften.m_Fontgr = 22;
        pokal5Ueberschriften.m_Text = "";

        if (pokal5Werte == null)
        {
            pokal5Werte = new Label();
        }

        pokal5Werte.m_Pos = PositionHolder.VereinDialogPos[52];
        pokal5Werte.m_Alligment = TextAnchor.UpperLeft;
        pokal5Werte.m_Farbe = Enums.Farbe.weiss;
        pokal5Werte.m_FontStyle = FontStyle.Bold;
        pokal5Werte.m_Fontgr = 22;
        pokal5Werte.m_Text = "";

        if (weltranglisteUeberschriften == null)
        {
            weltranglisteUeberschriften = new Label();
        }

        weltranglisteUeberschriften.m_Pos = PositionHolder.VereinDialogPos[51];
        weltranglisteUeberschriften.m_Alligment = TextAnchor.UpperLeft;
        weltranglisteUeberschriften.m_Farbe = Enums.Farbe.weiss;
        weltranglisteUeberschriften.m_FontStyle = FontStyle.Bold;
        weltranglisteUeberschriften.m_Fontgr = 22;
        weltranglisteUeberschriften.m_Text = "";

        if (weltranglisteWerte == null)
        {
            weltranglisteWerte = new Label();
        }

        weltranglisteWerte.m_Pos = PositionHolder.VereinDialogPos[52];
        weltranglisteWerte.m_Alligment = TextAnchor.UpperLeft;
        weltranglisteWerte.m_Farbe = Enums.Farbe.weiss;
        weltranglisteWerte.m_FontStyle = FontStyle.Bold;
        weltranglisteWerte.m_Fontgr = 22;
        weltranglisteWerte.m_Text = "";

        SetTexte();
    }
    /// <summary>
    /// Writes the four national headings, resets each count to a dash, and loads the plate image
    /// into schalenBild and four trophy images into slots 0 to 3. When a club is set, each count
    /// becomes the matching number from verein.erfolge, a space and text 756. For example, 3 gives
    /// "3 " followed by that text.
    /// </summary>
    private void SetTexteNational()
    {
        pokal1Ueberschriften.m_Text = Sprache.Text(605);
        pokal2Ueberschriften.m_Text = Sprache.Text(1093);
        pokal3Ueberschriften.m_Text = Sprache.Text(750);
        pokal4Ueberschriften.m_Text = Sprache.Text(879);

        // The dash is what remains visible when verein is null.
        pokal1Werte.m_Text = "-";
        pokal2Werte.m_Text = "-";
        pokal3Werte.m_Text = "-";
        pokal4Werte.m_Text = "-";

        schalenBild = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Meisterschale, 0);
        nationalPokalBilder[0] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.AlternativeMeister, 0);
        nationalPokalBilder[1] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.DFBPokal, 0);
        nationalPokalBilder[2] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.LeagueCup, 0);
        nationalPokalBilder[3] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Supercup, 0);

        // Counts are written only when a club is set; assigning m_Verein calls SetTexte, so a
        // newly set club fills them right away.
        if (verein != null)
        {
            pokal1Werte.m_Text = verein.erfolge.m_Meister + " " + Sprache.Text(756);
            pokal2Werte.m_Text = verein.erfolge.m_nPokale + " " + Sprache.Text(756);
            pokal3Werte.m_Text = verein.erfolge.m_Ligapokal + " " + Sprache.Text(756);
            pokal4Werte.m_Text = verein.erfolge.m_Scup + " " + Sprache.Text(756);
        }
    }
    /// <summary>
    /// Follows the national pattern with five entries: headings 1568 to 1572, dashes, five images
    /// into slots 0 to 4, and counts from verein.erfolge when a club is set. It leaves schalenBild
    /// untouched because only the national painter draws it.
    /// </summary>
    private void SetTexteInternational()
    {
        pokal1Ueberschriften.m_Text = Sprache.Text(1568);
        pokal2Ueberschriften.m_Text = Sprache.Text(1569);
        pokal3Ueberschriften.m_Text = Sprache.Text(1570);
        pokal4Ueberschriften.m_Text = Sprache.Text(1571);
        pokal5Ueberschriften.m_Text = Sprache.Text(1572);
        
        pokal1Werte.m_Text = "-";
        pokal2Werte.m_Text = "-";
        pokal3Werte.m_Text = "-";
        pokal4Werte.m_Text = "-";
        pokal5Werte.m_Text = "-";

        nationalPokalBilder[0] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Championsliga, 0);
        nationalPokalBilder[1] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.UefaCup, 0);
        nationalPokalBilder[2] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.EuropSupercup, 0);
        nationalPokalBilder[3] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.KlubWM, 0);
        nationalPokalBilder[4] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.ConferenceLiga, 0);

        if (verein != null)
        {
            pokal1Werte.m_Text = verein.erfolge.m_ChampLeague + " " + Sprache.Text(756);
            pokal2Werte.m_Text = verein.erfolge.m_ePokale + " " + Sprache.Text(756);
            pokal3Werte.m_Text = verein.erfolge.m_euroScup + " " + Sprache.Text(756);
            pokal4Werte.m_Text = verein.erfolge.m_Weltpokal + " " + Sprache.Text(756);
            pokal5Werte.m_Text = verein.erfolge.m_LigaConference + " " + Sprache.Text(756);
        }
    }
    /// <summary>
    /// Only modes 0 and 1 are handled; any other value leaves the label texts as they were.
    /// </summary>
    private void SetTexte()
    {
        switch (m_Anzeigemodus)
        {
            case 0:
                SetTexteNational();
                break;

            case 1:
                SetTexteInternational();
                break;
        }
    }

    /// <summary>
    /// Draws the background, then the content for the current mode, then the mode buttons. Because
    /// the buttons come last, a click changes m_Anzeigemodus only after this frame's content is
    /// drawn, so the new view appears on the next Paint. The method always returns false.
    /// </summary>
    public override bool Paint()
    {
        // Background box 3 of guiToken.WimpelBoxen at VereinDialogPos entry 7, the same background
        // the other two dialogs in this group draw.
        GUI.DrawTexture(PositionHolder.VereinDialogPos[7], guiToken.WimpelBoxen[3]);

        switch (m_Anzeigemodus)
        {
            case 0:
                PaintInfosNational();
                break;
            case 1:
                PaintInfosInternational();
                break;
        }

        PaintNavi();
        return false;
    }
    /// <summary>
    /// Draws the plate at VereinDialogPos entry 42 with the first national image over it, then
    /// images 1 to 3, then the four label pairs.
    /// </summary>
    private void PaintInfosNational()
    {
        GUI.DrawTexture(PositionHolder.VereinDialogPos[42], schalenBild);

        // The first image is moved right and down by a fifth of the plate width and drawn as a
        // square of that width. For example, a plate 100 wide at x 200, y 50 gives space 20 and a
        // rectangle from (220,70) to (320,170). The plate's height does not affect this rectangle.
        int space = (int)(PositionHolder.VereinDialogPos[42].width * 0.2f);
        Rect tempPos = PositionHolder.VereinDialogPos[42];
        tempPos.x = tempPos.x + space;
        tempPos.xMax = tempPos.x + PositionHolder.VereinDialogPos[42].width;
        tempPos.y = tempPos.y + space;
        tempPos.yMax = tempPos.y + PositionHolder.VereinDialogPos[42].width;
        GUI.DrawTexture(tempPos, nationalPokalBilder[0]);

        // Image slots 1 to 3 go to entries 43 to 45.
        for (int i = 1; i < 4; i++)
        {
            GUI.DrawTexture(PositionHolder.VereinDialogPos[42 + i], nationalPokalBilder[i]); 
        }
        pokal1Ueberschriften.Paint();
        pokal1Werte.Paint();
        pokal2Ueberschriften.Paint();
        pokal2Werte.Paint();
        pokal3Ueberschriften.Paint();
        pokal3Werte.Paint();
        pokal4Ueberschriften.Paint();
        pokal4Werte.Paint();
    }
    /// <summary>
    /// All five international images go to entries 42 to 46 with no plate behind them, followed by
    /// all five label pairs.
    /// </summary>
    private void PaintInfosInternational()
    {
        for (int i = 0; i < 5; i++)
        {
            GUI.DrawTexture(PositionHolder.VereinDialogPos[42 + i], nationalPokalBilder[i]);
        }
        pokal1Ueberschriften.Paint();
        pokal1Werte.Paint();
        pokal2Ueberschriften.Paint();
        pokal2Werte.Paint();
        pokal3Ueberschriften.Paint();
        pokal3Werte.Paint();
        pokal4Ueberschriften.Paint();
        pokal4Werte.Paint();
        pokal5Ueberschriften.Paint();
        pokal5Werte.Paint();
    }

    /// <summary>
    /// Highlights the button that matches the current mode before drawing it. When a button's Paint
    /// returns true, the mode switches to that button's view and the texts are refilled
    /// immediately.
    /// </summary>
    private void PaintNavi()
    {
        if (m_Anzeigemodus == 0)
        {
            national_Button.m_selektiert = true;
        }
        else
        {
            national_Button.m_selektiert = false;
        }
        if (national_Button.Paint())
        {
            // The mode is set before the international button's highlight is decided, so switching
            // to national here already draws the international button unselected in the same pass.
            m_Anzeigemodus = 0;
            SetTexte();
        }

        if (m_Anzeigemodus == 1)
        {
            international_Button.m_selektiert = true;
        }
        else
        {
            international_Button.m_selektiert = false;
        }
        if (international_Button.Paint())
        {
            m_Anzeigemodus = 1;
            SetTexte();
        }
    }

    /// <summary>
    /// Subscribes the static RePaint to EventManager.RePaint. GetInstance calls this only while
    /// creating the instance, so later calls on an existing instance add no further handler.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }
    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// Repaint handler: fetching the shared dialog re-runs its layout and text setup through
    /// GetInstance.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
