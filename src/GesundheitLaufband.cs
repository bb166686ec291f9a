/*
 * Shows a health settings pop-up for the current player with five sliders, each stored as a byte
 * in the player's privatLeben (Ernaehrung, Schmerzmittel, PartyMode, MeTime, Krankheitsverhalten),
 * a status panel and fifteen effect fields that show a tendency for each chosen setting. The one
 * shared instance comes from GetInstance, which fills the sliders from the player, subscribes to
 * EventManager.RePaint and lays out every label and effect field from GesundheitDialog.Positions
 * before anything is painted. Each Paint draws every section and turns each stored value from 0 to
 * 3 into an info text and a group of three effect fields. It then writes each slider's value back
 * into the player, so slider and player data follow each other frame by frame. A fitness trainer
 * button appears only when the player has one; it runs CoFitnesstrainer and then reloads all
 * sliders from the player.
 */
using Enums;
using UnityEngine;
using static Spieler_H;

public class GesundheitLaufband : PopDialog
{
    /// <summary>
    /// The single shared dialog, created lazily by GetInstance and cleared by Nullstellen. The
    /// static RePaint handler reaches the dialog only through this reference.
    /// </summary>
    static GesundheitLaufband instance;
    /// <summary>
    /// Title label. SetSchirm places it at Positions[4], but Paint moves it to Positions[11] before
    /// every draw, so the position that is drawn comes from Paint.
    /// </summary>
    public Label BoxU;
    /// <summary>
    /// Passed by Paint to PaintMainScreen as its argument on every frame.
    /// </summary>
    public int ButtonSelektiert;

    /// <summary>
    /// Each slider pairs with the Info label below it, which shows the text for the slider's stored
    /// value. The sliders are built once in InitSlider, and their values are reloaded from the
    /// player on every GetInstance call.
    /// </summary>
    SlotSlider Essenslider;
    Label EssensInfo;
    SlotSlider Schmerzmittelslider;
    Label SchmerzmittelInfo;   
    SlotSlider Stilslider;
    Label StilInfo;
    SlotSlider Meslider;
    Label MeInfo;
    SlotSlider Verletzungslider;
    Label VerletzungInfo;

    /// <summary>
    /// Drawn only while the player has a fitness trainer; a click on it leads to KlickEvent(2).
    /// </summary>
    public Button CoButton;
    Label GesundheitFortschritt;
    /// <summary>
    /// Section headings in paint order: 0 Ernaehrung, 1 Schmerzmittel, 2 PartyMode, 3 MeTime, 4
    /// Krankheitsverhalten. Heading 4 is drawn only while m_Ausfalldauer is above zero.
    /// </summary>
    Label[] Ueber = new Label[5];

    /// <summary>
    /// Caption and value rows of the status panel; InfoWas[i] pairs with InfoWert[i]. Row 3 is
    /// painted only while m_Ausfalldauer is above zero.
    /// </summary>
    Label[] InfoWas = new Label[4];
    Label[] InfoWert = new Label[4];

    /// <summary>
    /// Fifteen effect fields in five groups of three, one group per slider: 0–2 Ernaehrung, 3–5
    /// Schmerzmittel, 6–8 PartyMode, 9–11 MeTime, 12–14 Krankheitsverhalten. SetSchirm must fill
    /// the list before any Set...Text method or PaintMainScreen indexes into it.
    /// </summary>
    public System.Collections.Generic.List<Wirkungsfeld> WFeld = new System.Collections.Generic.List<Wirkungsfeld>();

    public GesundheitLaufband()
       : base()
    {

    }

    /// <summary>
    /// With the reference gone, the next GetInstance builds a new dialog with fresh sliders, labels
    /// and effect fields, and runs CheckInEvents again for it.
    /// </summary>
    public void Nullstellen()
    {
        GesundheitLaufband.instance = null;
    }
     /// <summary>
     /// Handles the five sliders. Each is created on the first call with an empty caption and the
     /// Gesundheit type, and on every call it is placed again and given the player's current byte
     /// value. This reload is how GetInstance and RePaint bring the sliders back in line with
     /// player data that changed elsewhere.
     /// </summary>
     void InitSlider()
    {
        // The sliders read the player only here and in KlickEvent(2); PaintMainScreen moves data
        // the other way, from slider to player.
        var pPlayer = Game.getcurrentPlayer();

        if (Essenslider == null)
        {
            Essenslider = new SlotSlider();
            Essenslider.lab[0].m_Text = "";
            Essenslider.m_Typ = HUD_GUI.Einstellungsposition.Gesundheit;
        }
        Essenslider.SetPos(GesundheitDialog.Positions[3], false);
        Essenslider.SetWert(pPlayer.privatLeben.Ernaehrung);


        if (Schmerzmittelslider == null)
        {
            Schmerzmittelslider = new SlotSlider();
            Schmerzmittelslider.lab[0].m_Text = "";
            Schmerzmittelslider.m_Typ = HUD_GUI.Einstellungsposition.Gesundheit;
        }
        Schmerzmittelslider.SetPos(GesundheitDialog.Positions[4], false);
        Schmerzmittelslider.SetWert(pPlayer.privatLeben.Schmerzmittel);


        if (Stilslider == null)
        {
            Stilslider = new SlotSlider();
            Stilslider.lab[0].m_Text = "";
            Stilslider.m_Typ = HUD_GUI.Einstellungsposition.Gesundheit;
        }
        Stilslider.SetPos(GesundheitDialog.Positions[12], false);
        Stilslider.SetWert(pPlayer.privatLeben.PartyMode);


        if (Meslider == null)
        {
            Meslider = new SlotSlider();
            Meslider.lab[0].m_Text = "";
            Meslider.m_Typ = HUD_GUI.Einstellungsposition.Gesundheit;
        }
        Meslider.SetPos(GesundheitDialog.Positions[13], false);
        Meslider.SetWert(pPlayer.privatLeben.MeTime);


        if (Verletzungslider == null)
        {
            Verletzungslider = new SlotSlider();
            Verletzungslider.lab[0].m_Text = "";
            Verletzungslider.m_Typ = HUD_GUI.Einstellungsposition.Gesundheit;
        }
        Verletzungslider.SetPos(GesundheitDialog.Positions[14], false);
        Verletzungslider.SetWert(pPlayer.privatLeben.Krankheitsverhalten);
    }

    /// <summary>
    /// Public entry to InitSlider. GetInstance calls it both on creation and on every later call.
    /// </summary>
    public void Aufruf()
    {
        InitSlider();
    }

     /// <summary>
     /// On first use, the sliders are built before SetSchirm, and SetSchirm fills WFeld before
     /// anything is painted. Paint indexes WFeld[0..14], so this order is needed. Later calls
     /// reload the slider values and the texts.
     /// </summary>
     public static GesundheitLaufband GetInstance()
    {
        if (GesundheitLaufband.instance == null)
        {
            GesundheitLaufband.instance = new GesundheitLaufband();
            GesundheitLaufband.instance.Aufruf();
            // The handler is added only in the creation branch. Later GetInstance calls, including
            // those made by RePaint itself, add no further subscriptions.
            GesundheitLaufband.instance.CheckInEvents();

            GesundheitLaufband.instance.SetSchirm();

        }
        else
        {
            // An existing instance keeps its layout; the slider values are reloaded from the
            // current player and the localised strings are fetched again.
            GesundheitLaufband.instance.Aufruf();
            GesundheitLaufband.instance.SetTexte();
        }

        // Every mit_ flag is switched off on each call, whether the instance is new or reused.
        GesundheitLaufband.instance.mit_Portrait = false;
        GesundheitLaufband.instance.mit_HUD = false;
        GesundheitLaufband.instance.mit_WeiterButton = false;
        GesundheitLaufband.instance.mit_Verein = false;
        GesundheitLaufband.instance.mit_QuickMenue = false;
        GesundheitLaufband.instance.mitIconMenue = false;
        GesundheitLaufband.instance.mit_Logo = false;
        return GesundheitLaufband.instance;
    }
    /// <summary>
    /// Lays out all labels, the trainer button and the effect fields. Each part is created only if
    /// it is missing, while positions and styles are assigned again on every call. The method ends
    /// with SetTexte, which needs BoxU, Ueber, InfoWas and CoButton to exist already.
    /// </summary>
    public override void SetSchirm()
    {
        if (BoxU == null)
        {
            BoxU = new Label();

        }
        BoxU.m_Pos = GesundheitDialog.Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 26;

        // Vertical offset per heading row for the first two headings; label 0 gets 0 and label 1
        // gets 30.
        int hh = 30;
        for (int label = 0; label < 2; label++)
        {

            if (Ueber[label] == null)
            {
                Ueber[label] = new Label();
            }

            Ueber[label].m_Fontgr = 20;
            Ueber[label].m_Farbe = Enums.Farbe.weiss;
            // Rect is a value type, so the edits below change only this label's copy and leave
            // GesundheitDialog.Positions untouched.
            Ueber[label].m_Pos = GesundheitDialog.Positions[8 + label];
            Ueber[label].m_Pos.yMin += hh * label;
            // The height always comes from Positions[8]. Example for label 1: the top is
            // Positions[9].yMin + 30 and the bottom is that top plus Positions[8].height, whatever
            // height Positions[9] has.
            Ueber[label].m_Pos.yMax = Ueber[label].m_Pos.yMin +  GesundheitDialog.Positions[8].height;
            Ueber[label].m_Alligment = TextAnchor.MiddleLeft;
        }

        // Headings 2, 3 and 4 take Positions[15], [16] and [17] as they are, with no offset.
        for (int label = 2; label < 5; label++)
        {

            if (Ueber[label] == null)
            {
                Ueber[label] = new Label();
            }

            Ueber[label].m_Fontgr = 20;
            Ueber[label].m_Farbe = Enums.Farbe.weiss;
            Ueber[label].m_Pos = GesundheitDialog.Positions[15 + (label - 2)];
            Ueber[label].m_Alligment = TextAnchor.MiddleLeft;
        }


        // The five info labels are black and left-aligned; their texts are set on each frame by
        // the Set...Text methods, not here.
        if (EssensInfo == null)
        {
            EssensInfo = new Label();

        }
        EssensInfo.m_Fontgr = 20;
        EssensInfo.m_Farbe = Enums.Farbe.schwarz;
        EssensInfo.m_Pos = GesundheitDialog.Positions[5];
        EssensInfo.m_Alligment = TextAnchor.MiddleLeft;


        if (SchmerzmittelInfo == null)
        {
            SchmerzmittelInfo = new Label();

        }
        SchmerzmittelInfo.m_Fontgr = 20;
        SchmerzmittelInfo.m_Farbe = Enums.Farbe.schwarz;
        SchmerzmittelInfo.m_Pos = GesundheitDialog.Positions[10];
        SchmerzmittelInfo.m_Alligment = TextAnchor.MiddleLeft;


        if (StilInfo == null)
        {
            StilInfo = new Label();

        }
        StilInfo.m_Fontgr = 20;
        StilInfo.m_Farbe = Enums.Farbe.schwarz;
        StilInfo.m_Pos = GesundheitDialog.Positions[18];
        StilInfo.m_Alligment = TextAnchor.MiddleLeft;


        if (MeInfo == null)
        {
            MeInfo = new Label();

        }
        MeInfo.m_Fontgr = 20;
        MeInfo.m_Farbe = Enums.Farbe.schwarz;
        MeInfo.m_Pos = GesundheitDialog.Positions[19];
        MeInfo.m_Alligment = TextAnchor.MiddleLeft;


        if (VerletzungInfo == null)
        {
            VerletzungInfo = new Label();

        }
        VerletzungInfo.m_Fontgr = 20;
        VerletzungInfo.m_Farbe = Enums.Farbe.schwarz;
        VerletzungInfo.m_Pos = GesundheitDialog.Positions[20];
        VerletzungInfo.m_Alligment = TextAnchor.MiddleLeft;


        if (GesundheitFortschritt == null)
        {
            GesundheitFortschritt = new Label();

        }

        GesundheitFortschritt.m_Fontgr = 20;
        GesundheitFortschritt.m_Farbe = Enums.Farbe.schwarz;
        GesundheitFortschritt.m_Pos = GesundheitDialog.Positions[25];
        GesundheitFortschritt.m_Alligment = TextAnchor.MiddleLeft;



        // Type, layer and font size are set only when the button is created; its position is
        // assigned again on every call.
        if (CoButton == null)
        {
            CoButton = new Button();
            CoButton.m_Typ = Button.Buttontyp.außen_schmal;
            CoButton.m_Ebene = Button.Wieso.Einstellung;
            CoButton.m_Fontgr = 18;
        }
        CoButton.m_Pos = GesundheitDialog.Positions[65];


        // Creates and styles the four caption/value pairs. Their positions are assigned after the
        // loop.
        for (int label = 0; label < 4; label++)
        {
            if (InfoWas[label] == null)
            {
                InfoWas[label] = new Label();
            }
            InfoWas[label] = new Label();
            InfoWas[label].m_Fontgr = 20;
            InfoWas[label].m_Farbe = Enums.Farbe.schwarz;
            InfoWas[label].m_Alligment = TextAnchor.MiddleLeft;

            if (InfoWert[label] == null)
            {
                InfoWert[label] = new Label();
            }
            InfoWert[label].m_Fontgr = 20;
            InfoWert[label].m_Farbe = Enums.Farbe.schwarz;
            InfoWert[label].m_Alligment = TextAnchor.MiddleLeft;
        }

        // Row positions as caption/value pairs: row 0 uses 26/25, row 1 uses 28/29, row 2 uses
        // 31/32 and row 3 uses 34/35. Rows 2 and 3 are then centred, replacing the left alignment
        // set in the loop.
        InfoWas[0].m_Pos = GesundheitDialog.Positions[26];
        InfoWert[0].m_Pos = GesundheitDialog.Positions[25];
        InfoWas[1].m_Pos = GesundheitDialog.Positions[28];
        InfoWert[1].m_Pos = GesundheitDialog.Positions[29];
        InfoWas[2].m_Pos = GesundheitDialog.Positions[31];
        InfoWert[2].m_Pos = GesundheitDialog.Positions[32];
        InfoWert[2].m_Alligment = TextAnchor.MiddleCenter;
        InfoWas[2].m_Alligment = TextAnchor.MiddleCenter;
        InfoWas[3].m_Pos = GesundheitDialog.Positions[34];
        InfoWert[3].m_Pos = GesundheitDialog.Positions[35];
        InfoWert[3].m_Alligment = TextAnchor.MiddleCenter;
        InfoWas[3].m_Alligment = TextAnchor.MiddleCenter;


        // Each check adds a field only when the list holds exactly i entries, so on the first call
        // the list grows from 0 to 15 in index order and later calls only reposition the fields.
        // Field i goes to Positions[42 + i]; for example, field 14 lands at Positions[56].
        if (WFeld.Count <= 0) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[0].m_Pos = GesundheitDialog.Positions[42];
        if (WFeld.Count <= 1) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[1].m_Pos = GesundheitDialog.Positions[43];
        if (WFeld.Count <= 2) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[2].m_Pos = GesundheitDialog.Positions[44];

        if (WFeld.Count <= 3) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[3].m_Pos = GesundheitDialog.Positions[45];
        if (WFeld.Count <= 4) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[4].m_Pos = GesundheitDialog.Positions[46];
        if (WFeld.Count <= 5) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[5].m_Pos = GesundheitDialog.Positions[47];

        if (WFeld.Count <= 6) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[6].m_Pos = GesundheitDialog.Positions[48];
        if (WFeld.Count <= 7) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[7].m_Pos = GesundheitDialog.Positions[49];
        if (WFeld.Count <= 8) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[8].m_Pos = GesundheitDialog.Positions[50];

        if (WFeld.Count <= 9) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[9].m_Pos = GesundheitDialog.Positions[51];
        if (WFeld.Count <= 10) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[10].m_Pos = GesundheitDialog.Positions[52];
        if (WFeld.Count <= 11) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[11].m_Pos = GesundheitDialog.Positions[53];

        if (WFeld.Count <= 12) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[12].m_Pos = GesundheitDialog.Positions[54];
        if (WFeld.Count <= 13) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[13].m_Pos = GesundheitDialog.Positions[55];
        if (WFeld.Count <= 14) { WFeld.Add(new Wirkungsfeld()); }
        WFeld[14].m_Pos = GesundheitDialog.Positions[56];
        // Texts come last, once every label and the button exist.
        SetTexte();
    }
    /// <summary>
    /// Fetches only the localised strings that do not depend on slider values. The info texts and
    /// effect field labels are set per frame in the Set...Text methods.
    /// </summary>
    void SetTexte()
    {
        BoxU.m_Text = Sprache.Text("Laufband1");
        InfoWas[0].m_Text = Sprache.Text("Empathie1");
        InfoWas[1].m_Text = Sprache.Text("Gl¸ck1");
        InfoWas[2].m_Text = Sprache.Text("Arbeitslaune1");
        InfoWas[3].m_Text = Sprache.Text("Verletzung1");


        Ueber[0].m_Text = Sprache.Text("Laufband27");
        Ueber[1].m_Text = Sprache.Text("Laufband17");
        Ueber[2].m_Text = Sprache.Text("Laufband22");
        Ueber[3].m_Text = Sprache.Text("Laufband23");
        Ueber[4].m_Text = Sprache.Text("Laufband15");
        CoButton.m_Text = Sprache.Text("Fitnesstrainer");

    }
    /// <summary>
    /// Moves and draws the title, then the main screen. This override returns false in every case.
    /// </summary>
    public override bool Paint()
    {
        BoxU.m_Pos = GesundheitDialog.Positions[11];
        BoxU.Paint();
        PaintMainScreen(ButtonSelektiert);
        return false;
    }
    /// <summary>
    /// Each section draws its background, heading, slider and info text, then writes the slider
    /// value back into the player. The text is chosen from the stored value before that write, so a
    /// slider move shows up on the next frame. Example: Ernaehrung is stored as 1 and the slider is
    /// dragged to 2. SetEssensText still takes case 1, Ernaehrung then becomes 2, and the following
    /// Paint shows Laufband14.
    /// </summary>
    public void PaintMainScreen(int welcher)
    {
        var pPlayer = Game.getcurrentPlayer();
        GUI.DrawTexture(GesundheitDialog.Positions[6], guiToken.TaktikboardSliderBackground);
        Ueber[0].Paint();
        Essenslider.Paint();
        SetEssensText(pPlayer);
        EssensInfo.Paint();
        // The write-back is cast to byte. The Set...Text methods handle only the values 0 to 3;
        // any other value leaves the previous info text and effect fields as they were.
        pPlayer.privatLeben.Ernaehrung = (byte)Essenslider.Leiste.m_Wert;




        GUI.DrawTexture(GesundheitDialog.Positions[7], guiToken.TaktikboardSliderBackground);
        Ueber[1].Paint();
        Schmerzmittelslider.Paint();
        SetSchmerzText(pPlayer);
        SchmerzmittelInfo.Paint();
        pPlayer.privatLeben.Schmerzmittel = (byte)Schmerzmittelslider.Leiste.m_Wert;






        GUI.DrawTexture(GesundheitDialog.Positions[21], guiToken.TaktikboardSliderBackground);
        Ueber[2].Paint();
        Stilslider.Paint();
        SetStilText(pPlayer);
        StilInfo.Paint();
        pPlayer.privatLeben.PartyMode = (byte)Stilslider.Leiste.m_Wert;






        GUI.DrawTexture(GesundheitDialog.Positions[22], guiToken.TaktikboardSliderBackground);
        Ueber[3].Paint();
        Meslider.Paint();
        SetMeText(pPlayer);
        MeInfo.Paint();
        pPlayer.privatLeben.MeTime = (byte)Meslider.Leiste.m_Wert;


        // The injury section runs only while m_Ausfalldauer is above zero. Otherwise its slider is
        // not drawn, Krankheitsverhalten is not written back, and fields 12 to 14 are marked
        // invisible while PaintWirkungen still loops over all fifteen.
        if (pPlayer.m_NutzerSpieler.m_Ausfalldauer > 0)
        {
            GUI.DrawTexture(GesundheitDialog.Positions[23], guiToken.TaktikboardSliderBackground);
            Ueber[4].Paint();
            Verletzungslider.Paint();
            SetVerletzungsText(pPlayer);
            VerletzungInfo.Paint();
            pPlayer.privatLeben.Krankheitsverhalten = (byte)Verletzungslider.Leiste.m_Wert;
        }
        else
        {
            WFeld[12].visible = false;
            WFeld[13].visible = false;
            WFeld[14].visible = false;
        }





        // The trainer background and button appear only while m_FitnessTrainer is set.
        if (pPlayer.angestellte.m_FitnessTrainer != null)
        {
            GUI.DrawTexture(GesundheitDialog.Positions[66], GUI_Token_Elemente.instance.BackgroundsFitness[1]);
            // A true result from the button's Paint takes the same path as any other click,
            // through KlickEvent(2).
            if (CoButton.Paint())
            {
                KlickEvent(2);
            }
        }



        // Infos

        PaintWirkungen();

        PaintInfoSchirm();

    }
    /// <summary>
    /// Calls Paint on every field in list order, hidden or not; how visibility is honoured is left
    /// to each field.
    /// </summary>
    void PaintWirkungen()
    {
        for (int zahl = 0; zahl < WFeld.Count; zahl++)
        {
            WFeld[zahl].Paint();
        }
    }
    /// <summary>
    /// Fills and draws the status panel. welchesS and welchesG start at 0 and are set through ref
    /// by the two status calls. They then set the bar levels drawn at Positions[24] and [27].
    /// </summary>
    void PaintInfoSchirm()
    {
        var pPlayer = Game.getcurrentPlayer();

        int welchesS = 0;
        int welchesG = 0;

        // GetGesunheitStatus is reached through the static import of Spieler_H.
        InfoWert[0].m_Text = GetGesunheitStatus(pPlayer.m_NutzerSpieler, ref welchesS);
        InfoWert[1].m_Text = Nutzer_H.GetGlueckslevel(pPlayer, ref welchesG, false);
        // Row 1 shows the returned happiness text, a space and the level number; with a level of 3
        // it reads "<text> 3".
        InfoWert[1].m_Text += " " + welchesG.ToString();
        InfoWert[2].m_Text = pPlayer.m_Zeitbudget.ToString();
        InfoWert[3].m_Text = pPlayer.m_NutzerSpieler.m_Ausfalldauer.ToString();

        GBalken.PaintNBalken(GesundheitDialog.Positions[24], welchesS, 1);
        GBalken.PaintNBalken(GesundheitDialog.Positions[27], welchesG, 1);

        // Rows 0 to 2 are always drawn. Row 3, the m_Ausfalldauer value, is drawn only while that
        // value is above zero, which matches the injury section.
        int end = 3;
        if (pPlayer.m_NutzerSpieler.m_Ausfalldauer > 0) { end = 4; }
        for (int zahl = 0; zahl < end; zahl++)
        {
            InfoWas[zahl].Paint();
            InfoWert[zahl].Paint();
        }
    }
    /// <summary>
    /// Maps Krankheitsverhalten to its info text and fields 12 to 14. Values 0 and 1 show only
    /// fields 12 and 13, while 2 and 3 also show field 14. Example: 3 gives Laufband21, with field
    /// 12 sehrvielbesser, 13 sehrvielschlechter and 14 vielschlechter.
    /// </summary>
    void SetVerletzungsText(Nutzer pNutzer)
    {
        switch (pNutzer.privatLeben.Krankheitsverhalten)
        {
            case 0:
                {
                    VerletzungInfo.m_Text = Sprache.Text("Laufband18");
                    WFeld[12].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[12].TLabel.m_Text = Sprache.Text("Verletzung1");
                    WFeld[13].Welche = Enums.Tendenz.vielbesser;
                    WFeld[13].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[12].visible = true;
                    WFeld[13].visible = true;
                    // A hidden field keeps its last tendency and label; it only stops being
                    // visible.
                    WFeld[14].visible = false;
                    break;
                }
            case 1:
                {
                    VerletzungInfo.m_Text = Sprache.Text("Laufband19");
                    WFeld[12].Welche = Enums.Tendenz.schlechter;
                    WFeld[12].TLabel.m_Text = Sprache.Text("Verletzung1");
                    WFeld[13].Welche = Enums.Tendenz.besser;
                    WFeld[13].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[12].visible = true;
                    WFeld[13].visible = true;
                    WFeld[14].visible = false;
                    break;
                }
            case 2:
                {
                    VerletzungInfo.m_Text = Sprache.Text("Laufband20");
                    WFeld[12].Welche = Enums.Tendenz.vielbesser;
                    WFeld[12].TLabel.m_Text = Sprache.Text("Verletzung1");
                    WFeld[13].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[13].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[14].Welche = Enums.Tendenz.schlechter;
                    WFeld[14].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[12].visible = true;
                    WFeld[13].visible = true;
                    WFeld[14].visible = true;
                    break;
                }
            case 3:
                {
                    VerletzungInfo.m_Text = Sprache.Text("Laufband21");
                    WFeld[12].Welche = Enums.Tendenz.sehrvielbesser;
                    WFeld[12].TLabel.m_Text = Sprache.Text("Verletzung1");
                    WFeld[13].Welche = Enums.Tendenz.sehrvielschlechter;
                    WFeld[13].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[14].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[14].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[12].visible = true;
                    WFeld[13].visible = true;
                    WFeld[14].visible = true;
                    break;
                }
        }
    }
    /// <summary>
    /// Maps MeTime to its info text and fields 9 to 11, which are visible in every case. Fields 9
    /// and 10 always share a tendency, rising from vielschlechter at 0 to vielbesser at 3, while
    /// field 11 runs the other way, from sehrvielbesser to sehrvielschlechter. Example: 1 gives
    /// Laufband29, with 9 and 10 schlechter and 11 besser.
    /// </summary>
    void SetMeText(Nutzer pNutzer)
    {
        switch (pNutzer.privatLeben.MeTime)
        {
            case 0:
                {
                    MeInfo.m_Text = Sprache.Text("Laufband28");
                    WFeld[9].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[9].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[10].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[10].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[11].Welche = Enums.Tendenz.sehrvielbesser;
                    WFeld[11].TLabel.m_Text = Sprache.Text("Arbeitslaune1");
                    WFeld[9].visible = true;
                    WFeld[10].visible = true;
                    WFeld[11].visible = true;
                    break;
                }
            case 1:
                {
                    MeInfo.m_Text = Sprache.Text("Laufband29");
                    WFeld[9].Welche = Enums.Tendenz.schlechter;
                    WFeld[9].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[10].Welche = Enums.Tendenz.schlechter;
                    WFeld[10].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[11].Welche = Enums.Tendenz.besser;
                    WFeld[11].TLabel.m_Text = Sprache.Text("Arbeitslaune1");
                    WFeld[9].visible = true;
                    WFeld[10].visible = true;
                    WFeld[11].visible = true;
                    break;
                }
            case 2:
                {
                    MeInfo.m_Text = Sprache.Text("Laufband30");
                    WFeld[9].Welche = Enums.Tendenz.besser;
                    WFeld[9].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[10].Welche = Enums.Tendenz.besser;
                    WFeld[10].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[11].Welche = Enums.Tendenz.schlechter;
                    WFeld[11].TLabel.m_Text = Sprache.Text("Arbeitslaune1");
                    WFeld[9].visible = true;
                    WFeld[10].visible = true;
                    WFeld[11].visible = true;
                    break;
                }
            case 3:
                {
                    MeInfo.m_Text = Sprache.Text("Laufband31");
                    WFeld[9].Welche = Enums.Tendenz.vielbesser;
                    WFeld[9].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[10].Welche = Enums.Tendenz.vielbesser;
                    WFeld[10].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[11].Welche = Enums.Tendenz.sehrvielschlechter;
                    WFeld[11].TLabel.m_Text = Sprache.Text("Arbeitslaune1");
                    WFeld[9].visible = true;
                    WFeld[10].visible = true;
                    WFeld[11].visible = true;
                    break;
                }
        }

    }
    /// <summary>
    /// Maps PartyMode to its info text and fields 6 to 8. Field 6 falls from vielbesser at 0 to
    /// vielschlechter at 3, and field 7 rises from vielschlechter to sehrvielbesser. Field 8 is
    /// shown only for 2 and 3. Example: 2 gives Laufband33, with 6 schlechter, 7 besser and 8
    /// besser.
    /// </summary>
    void SetStilText(Nutzer pNutzer)
    {
        switch (pNutzer.privatLeben.PartyMode)
        {
            case 0:
                {
                    StilInfo.m_Text = Sprache.Text("Laufband16");
                    WFeld[6].Welche = Enums.Tendenz.vielbesser;
                    WFeld[6].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[7].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[7].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[6].visible = true;
                    WFeld[7].visible = true;
                    // Going back to 0 or 1 from 2 or 3 hides field 8 again, so a stale third
                    // effect does not stay on screen.
                    WFeld[8].visible = false;
                    break;
                }
            case 1:
                {
                    StilInfo.m_Text = Sprache.Text("Laufband32");
                    WFeld[6].Welche = Enums.Tendenz.besser;
                    WFeld[6].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[7].Welche = Enums.Tendenz.schlechter;
                    WFeld[7].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[6].visible = true;
                    WFeld[7].visible = true;
                    WFeld[8].visible = false;
                    break;
                }
            case 2:
                {
                    StilInfo.m_Text = Sprache.Text("Laufband33");
                    WFeld[6].Welche = Enums.Tendenz.schlechter;
                    WFeld[6].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[7].Welche = Enums.Tendenz.besser;
                    WFeld[7].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[8].Welche = Enums.Tendenz.besser;
                    WFeld[8].TLabel.m_Text = Sprache.Text2("KlischeeBew1");
                    WFeld[6].visible = true;
                    WFeld[7].visible = true;
                    WFeld[8].visible = true;
                    break;
                }
            case 3:
                {
                    StilInfo.m_Text = Sprache.Text("Laufband34");
                    WFeld[6].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[6].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[7].Welche = Enums.Tendenz.sehrvielbesser;
                    WFeld[7].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[8].Welche = Enums.Tendenz.vielbesser;
                    WFeld[8].TLabel.m_Text = Sprache.Text2("KlischeeBew1");
                    WFeld[6].visible = true;
                    WFeld[7].visible = true;
                    WFeld[8].visible = true;
                    break;
                }
        }

    }
    /// <summary>
    /// Maps Schmerzmittel to its info text and fields 3 and 4; field 5 is hidden in every case.
    /// Field 3 rises from vielschlechter at 0 to vielbesser at 3, and field 4 mirrors it. Example:
    /// 0 gives Laufband24, with 3 vielschlechter and 4 vielbesser.
    /// </summary>
    void SetSchmerzText(Nutzer pNutzer)
    {
        switch (pNutzer.privatLeben.Schmerzmittel)
        {
            case 0:
                {
                    SchmerzmittelInfo.m_Text = Sprache.Text("Laufband24");
                    WFeld[3].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[3].TLabel.m_Text = Sprache.Text("MedienKlima");
                    WFeld[4].Welche = Enums.Tendenz.vielbesser;
                    WFeld[4].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[3].visible = true;
                    WFeld[4].visible = true;
                    WFeld[5].visible = false;
                    break;
                }
            case 1:
                {
                    SchmerzmittelInfo.m_Text = Sprache.Text("Laufband25");
                    WFeld[3].Welche = Enums.Tendenz.schlechter;
                    WFeld[3].TLabel.m_Text = Sprache.Text("MedienKlima");
                    WFeld[4].Welche = Enums.Tendenz.besser;
                    WFeld[4].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[3].visible = true;
                    WFeld[4].visible = true;
                    WFeld[5].visible = false;
                    break;
                }
            case 2:
                {
                    SchmerzmittelInfo.m_Text = Sprache.Text("Laufband26");
                    WFeld[3].Welche = Enums.Tendenz.besser;
                    WFeld[3].TLabel.m_Text = Sprache.Text("MedienKlima");
                    WFeld[4].Welche = Enums.Tendenz.schlechter;
                    WFeld[4].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[3].visible = true;
                    WFeld[4].visible = true;
                    WFeld[5].visible = false;
                    break;
                }
            case 3:
                {
                    SchmerzmittelInfo.m_Text = Sprache.Text("Laufband27");
                    WFeld[3].Welche = Enums.Tendenz.vielbesser;
                    WFeld[3].TLabel.m_Text = Sprache.Text("MedienKlima");
                    WFeld[4].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[4].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[3].visible = true;
                    WFeld[4].visible = true;
                    WFeld[5].visible = false;
                    break;
                }
        }

    }
    /// <summary>
    /// Maps Ernaehrung to its info text and fields 0 and 1; field 2 is hidden in every case. Field
    /// 0 rises from vielschlechter to sehrvielbesser, and field 1 falls from sehrvielbesser to
    /// vielschlechter. Example: 2 gives Laufband14, with both fields besser.
    /// </summary>
    void SetEssensText(Nutzer pNutzer)
    {
        switch (pNutzer.privatLeben.Ernaehrung)
        {
            case 0:
                {
                    EssensInfo.m_Text = Sprache.Text("Laufband12");
                    WFeld[0].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[0].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[1].Welche = Enums.Tendenz.sehrvielbesser;
                    WFeld[1].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[0].visible = true;
                    WFeld[1].visible = true;
                    WFeld[2].visible = false;
                    break;
                }
            case 1:
                {
                    EssensInfo.m_Text = Sprache.Text("Laufband13");
                    WFeld[0].Welche = Enums.Tendenz.schlechter;
                    WFeld[0].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[1].Welche = Enums.Tendenz.vielbesser;
                    WFeld[1].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[0].visible = true;
                    WFeld[1].visible = true;
                    WFeld[2].visible = false;
                    break;
                }
            case 2:
                {
                    EssensInfo.m_Text = Sprache.Text("Laufband14");
                    WFeld[0].Welche = Enums.Tendenz.besser;
                    WFeld[0].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[1].Welche = Enums.Tendenz.besser;
                    WFeld[1].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[0].visible = true;
                    WFeld[1].visible = true;
                    WFeld[2].visible = false;
                    break;
                }
            case 3:
                {
                    EssensInfo.m_Text = Sprache.Text("Laufband15");
                    WFeld[0].Welche = Enums.Tendenz.sehrvielbesser;
                    WFeld[0].TLabel.m_Text = Sprache.Text2("MedienGlaubw1");
                    WFeld[1].Welche = Enums.Tendenz.vielschlechter;
                    WFeld[1].TLabel.m_Text = Sprache.Text("Laufband1");
                    WFeld[0].visible = true;
                    WFeld[1].visible = true;
                    WFeld[2].visible = false;
                    break;
                }
        }

    }
    /// <summary>
    /// Handles the click ids this dialog knows. Id 2 applies the fitness trainer's settings, id 8
    /// sets the pop screen to Keiner, and every other id is ignored.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 2:
                {
                    var pPlayer = Game.getcurrentPlayer();
                    // The reload of all five sliders right after this call is needed because
                    // PaintMainScreen copies each slider value into the player on every frame.
                    // Without it, the old slider values would overwrite whatever CoFitnesstrainer
                    // stored. Verletzungslider is reloaded too, though its value is only written
                    // back while the player is out.
                    pPlayer.privatLeben.CoFitnesstrainer();
                    Essenslider.SetWert(pPlayer.privatLeben.Ernaehrung);
                    Schmerzmittelslider.SetWert(pPlayer.privatLeben.Schmerzmittel);
                    Stilslider.SetWert(pPlayer.privatLeben.PartyMode);
                    Meslider.SetWert(pPlayer.privatLeben.MeTime);
                    Verletzungslider.SetWert(pPlayer.privatLeben.Krankheitsverhalten);

                }
                break;

            case 8:
                // Sets Main_Grafik's current pop screen to Keiner.
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                break;

            default:
                return;
        }
    }
    public void CheckInEvents()
    {
        // Adds the static RePaint handler. GetInstance calls this only in the branch where it
        // creates a new instance.
        EventManager.RePaint += RePaint;
    }
    void CheckOutEvents()
    {
        // Removes one subscription of the same static handler.
        EventManager.RePaint -= RePaint;
    }


    /// <summary>
    /// Static, so it can be subscribed without an instance. It only calls GetInstance, which builds
    /// the dialog if none exists and otherwise reloads the slider values and texts.
    /// </summary>
    public static void RePaint()
    {
        GesundheitLaufband.GetInstance();
    }



}
