/*
 * Runs a single shared laptop pop-up for repainting one car from the current player's garage.
 * GetInstance builds it once, hooks RePaint and lays out the widgets. Aufruf must run next to
 * count the cars, set up the arrow selector and load the chosen car's colour; until then the car
 * count is 0 and only the no-car label is drawn. On each Paint frame the code re-syncs the
 * selection, shows the car's details and render image, lets a colour picker edit the working
 * colour and offers three paint buttons. Each button's KlickEvent applies the paint and closes the
 * pop-up on success, or opens a hint dialog when LakiereAuto returns 1 or 2.
 */
using UnityEngine;

public class LaptopDialog_Lakieren: PopDialog
{
    /// <summary>
    /// The single shared dialog, created on first use by GetInstance; Nullstellen clears it so the
    /// next GetInstance builds a new one.
    /// </summary>
    private static LaptopDialog_Lakieren instance;

    public Label BoxU;
    private PfeilSelectfeld autoSelect;
    /// <summary>
    /// Garage slot index of the car being shown and painted; GetInstance resets it to 0 and
    /// UpdateAuto copies it back from the selector on each paint.
    /// </summary>
    private int choosenAuto;
    /// <summary>
    /// Car count cached by Aufruf; PaintMainScreen uses it to choose between the car view and the
    /// no-car label.
    /// </summary>
    private int AnzahlAutos;
    public Button SepezLakButton;
    public Button VereinLakButton;
    public Button VereinLakButton2;
    public int ButtonSelektiert;
    /// <summary>
    /// Working paint colour: loaded from the car in Aufruf or when the selector moves, edited by
    /// the colour picker, replaced by a club colour in cases 3 and 4, and written to the car only
    /// when LakiereAuto returns 0.
    /// </summary>
    private Color LackFarbe;
    private Label keinAutoL;

    /// <summary>
    /// Caption and value labels for the detail rows; SetSchirm and the painting code use only the
    /// first four entries.
    /// </summary>
    Label[] AutoInfoWas = new Label[6];
    Label[] AutoInfoWert = new Label[6];

    public LaptopDialog_Lakieren()
    {
        autoSelect = new PfeilSelectfeld();
    }

    public void Nullstellen()
    {
        instance = null;
    }

    public void Aufruf()
    {
        // Switches the garage render camera on before the car view needs its texture; each success
        // path in KlickEvent switches it off again.
        GetGarageCars.ActivateRenderCam(true);
        // Cars are counted on the first garage entry, which also does the painting, while each
        // car's data is read by its slot index.
        AnzahlAutos = Game.getcurrentPlayer().m_Garage[0].AnzahlAutos();
        if (AnzahlAutos > 0)
        {
            autoSelect.linkerPfeil = LaptopDialog.GetInstance().Positions[15];
            autoSelect.rechterPfeil = LaptopDialog.GetInstance().Positions[16];
            autoSelect.m_Pos = LaptopDialog.GetInstance().Positions[14];
            autoSelect.m_Ebene = 1;
            autoSelect.AnzahlElemente = AnzahlAutos;
            // Configuration applies the arrow positions and the count, so the selector cycles over
            // 0 to AnzahlAutos - 1 before m_Wert is read.
            autoSelect.Configuration();
            choosenAuto = autoSelect.m_Wert;
            // Starts the picker from the car's present colour, so opening the dialog leaves the
            // colour unchanged.
            LackFarbe = Game.getcurrentPlayer().m_Garage[choosenAuto].m_Farbe;
            UpdateAuto();
        }
        else
        {
            autoSelect.Nullstellen();
            choosenAuto = autoSelect.m_Wert;
            LackFarbe = Game.getcurrentPlayer().m_Garage[choosenAuto].m_Farbe;
            UpdateAuto();
        }
    }

    public static LaptopDialog_Lakieren GetInstance()
    {
        if (instance == null)
        {
            instance = new LaptopDialog_Lakieren();
            instance.CheckInEvents();
            // SetSchirm runs only for a new instance; a reused instance just reloads its localized
            // texts, which is what RePaint relies on.
            instance.SetSchirm();
        }
        else
        {
            instance.SetTexte();
        }

        // Every GetInstance call, including each RePaint, resets the selection here; the selector
        // keeps its own value, so UpdateAuto restores the shown car on the next paint.
        instance.choosenAuto = 0;

        // Turns off the shared frame elements that the PopDialog base can draw around the pop-up.
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;

        return instance;
    }

    public override void SetSchirm()
    {
        if (BoxU == null)
        {
            BoxU = new Label();
        }
        // Positions are read again on every call while the widgets are created only once, so a
        // changed layout is picked up and the objects are kept.
        BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 26;

        if (SepezLakButton == null)
        {
            SepezLakButton = new Button();
            SepezLakButton.m_Typ = Enums.ButtonTypen.KeinBild;
            SepezLakButton.m_Ebene = 1;
            SepezLakButton.m_Fontgr = 18;
        }
        SepezLakButton.m_Pos = LaptopDialog.GetInstance().Positions[22];

        if (VereinLakButton == null)
        {
            VereinLakButton = new Button();
            VereinLakButton.m_Typ = Enums.ButtonTypen.KeinBild;
            VereinLakButton.m_Ebene = 1;
            VereinLakButton.m_Fontgr = 18;
        }
        VereinLakButton.m_Pos = LaptopDialog.GetInstance().Positions[23];

        if (VereinLakButton2 == null)
        {
            VereinLakButton2 = new Button();
            VereinLakButton2.m_Typ = Enums.ButtonTypen.KeinBild;
            VereinLakButton2.m_Ebene = 1;
            VereinLakButton2.m_Fontgr = 18;
        }
        VereinLakButton2.m_Pos = LaptopDialog.GetInstance().Positions[26];

        // Vertical step between rows: row i moves down 30 * i, so row 2 starts 60 below the base
        // rectangle.
        int diff = 30;
        for (int i = 0; i < 4; i++)
        {
            // The row labels are created anew on each SetSchirm call, so their offsets start from
            // the base rectangle every time and never add up.
            AutoInfoWas[i] = new Label();
            AutoInfoWas[i].m_Fontgr = 20;
            AutoInfoWas[i].m_Farbe = Enums.Farbe.weiss;
            AutoInfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[19];
            AutoInfoWas[i].m_Pos.yMin += diff * i;
            // Raising yMin alone keeps yMax and shrinks the Rect, so yMax is set again to restore
            // the base height.
            AutoInfoWas[i].m_Pos.yMax = AutoInfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[19].height;
            AutoInfoWas[i].m_Alligment = TextAnchor.MiddleLeft;

            AutoInfoWert[i] = new Label();
            AutoInfoWert[i].m_Fontgr = 20;
            AutoInfoWert[i].m_Farbe = Enums.Farbe.weiss;
            AutoInfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[20];
            AutoInfoWert[i].m_Pos.yMin += diff * i;
            AutoInfoWert[i].m_Pos.yMax = AutoInfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[20].height;
            AutoInfoWert[i].m_Alligment = TextAnchor.MiddleLeft;
        }

        if (keinAutoL == null)
        {
            keinAutoL = new Label();
            keinAutoL.m_Fontgr = 26;
            keinAutoL.m_Farbe = Enums.Farbe.weiss;
            keinAutoL.m_Pos = LaptopDialog.GetInstance().Positions[43];
            keinAutoL.m_Alligment = TextAnchor.MiddleCenter;
        }

        SetTexte();
    }

    private void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(1431);
        SepezLakButton.m_Text = Sprache.Text(1431);
        // The two club buttons share the same surrounding texts and differ only by the number 1 or
        // 2 placed between them.
        VereinLakButton.m_Text = Sprache.Text(1432) + " 1 " + Sprache.Text(1433);
        VereinLakButton2.m_Text = Sprache.Text(1432) + " 2 " + Sprache.Text(1433);

        AutoInfoWas[0].m_Text = Sprache.Text(1422);
        AutoInfoWas[1].m_Text = Sprache.Text2(11);
        AutoInfoWas[2].m_Text = Sprache.Text(1434);
        AutoInfoWas[3].m_Text = Sprache.Text(1435);
        keinAutoL.m_Text = Sprache.Text(1401);
    }

    public override bool Paint()
    {

        // Draws the background and the title box each frame before the main view; the method
        // returns false in every case.
        GUI.DrawTexture( LaptopDialog.GetInstance().Positions[44], GUI_Token_Elemente.instance.BackgroundsGarage[1]);

        BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
        BoxU.Paint();
        PaintMainScreen(ButtonSelektiert);

        return false;
    }

    public void PaintMainScreen(int welcher)
    {
        // With no cars, only the no-car label is drawn: no selector, info rows or buttons appear.
        if (AnzahlAutos > 0)
        {
            int rueckgabe = 0;
            // The selector reports an arrow click through rueckgabe, which stays 0 when the choice
            // did not change.
            autoSelect.Paint(ref rueckgabe);
            // Runs every frame so that choosenAuto, the info rows and the camera follow the
            // selector, even after GetInstance has reset the index.
            UpdateAuto();
            if (rueckgabe != 0)
            {
                // After a change, the working colour becomes the newly shown car's colour, which
                // drops any picker edit made for the previous car.
                getAutoInfos(choosenAuto);
                LackFarbe = Game.getcurrentPlayer().m_Garage[choosenAuto].m_Farbe;
            }

            for (int i = 0; i < 4; i++)
            {
                AutoInfoWas[i].Paint();
                AutoInfoWert[i].Paint();
            }

            //Render Teil 
            if ((GetGarageCars.instance != null))
            {
                // The render texture fills the same rectangle the selector uses, with the arrows
                // at Positions 15 and 16.
                GetGarageCars.instance.CamPosSlot = choosenAuto;
                GUI.DrawTexture(LaptopDialog.GetInstance().Positions[14], GetGarageCars.instance.rt);
            }

            // The picker returns the colour, changed or not, on each frame, so LackFarbe always
            // holds the latest choice.
            LackFarbe = ColorPick.ColorPicker(LaptopDialog.GetInstance().Positions[21], LackFarbe);

            if (SepezLakButton.Paint())
            {
                KlickEvent(2);
            }

            // A swatch beside each club button, taken from HDButtonFarbe by the club's first or
            // second colour number.
            GUI.DrawTexture(LaptopDialog.GetInstance().Positions[24], GUI_Token.instance.HDButtonFarbe[(int)Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[0]]);
            if (VereinLakButton.Paint())
            {
                KlickEvent(3);
            }

            GUI.DrawTexture(LaptopDialog.GetInstance().Positions[25], GUI_Token.instance.HDButtonFarbe[(int)Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[1]]);
            if (VereinLakButton2.Paint())
            {
                KlickEvent(4);
            }
        }
        else
        {
            keinAutoL.Paint();
        }
    }

    private void getAutoInfos(int Welches)
    {
        // Fills the value column with the car name, purchase price and painting cost, all looked
        // up by car type, plus the one-based slot number: slot 0 shows 1.
        AutoInfoWert[0].m_Text = NutzerAuto.Autoname[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp];
        AutoInfoWert[1].m_Text = HF.FormatGTZ(NutzerAuto.Kaufpreis[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp], 0, false);
        AutoInfoWert[2].m_Text = HF.FormatGTZ(NutzerAuto.AutoLakieren(Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp), 0, false);
        AutoInfoWert[3].m_Text = (Welches + 1).ToString();
    }

    private void UpdateAuto()
    {
        // Ignores a selector value at or past the car count; choosenAuto then keeps its last
        // value.
        if (autoSelect.m_Wert < AnzahlAutos)
        {
            choosenAuto = autoSelect.m_Wert;
            getAutoInfos(choosenAuto);
            if (GetGarageCars.instance != null)
            {
                GetGarageCars.instance.CamPosSlot = choosenAuto;

                // Moves the render camera to the chosen slot so the drawn texture shows that car.
                GetGarageCars.instance.SetRenderCamPos(choosenAuto);
            }
        }
    }

    public override void KlickEvent(int welches)
    {
        // Cases 2 to 4 share one flow: cases 3 and 4 first replace LackFarbe with a club colour,
        // then LakiereAuto paints the chosen slot. Any other welches, or any return code other
        // than 0, 1 or 2, does nothing.
        int ret = 0;
        switch (welches)
        {
            case 2:
                // The slot index is narrowed to a byte for LakiereAuto.
                ret = Game.getcurrentPlayer().m_Garage[0].LakiereAuto((byte)choosenAuto, LackFarbe);
                // A return of 0 means success: store the colour on the car, refill the garage
                // scene, close the pop-up, stop the render camera, hide the garage content outside
                // the Garage scene and switch to the main level screen.
                if (ret == 0)
                {
                    Game.getcurrentPlayer().m_Garage[choosenAuto].m_Farbe = LackFarbe;
                    if (GetGarageCars.instance != null)
                    {
                        GetGarageCars.instance.FuelleGarage();
                    }

                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    GetGarageCars.ActivateRenderCam(false);
                    if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                    {
                        GetGarageCars.ActivateContentFolder(false);
                    }
                    EventManager.CallEvent(Enums.VollbildSchirme.HauptLevel);
                }
                else if (ret == 1)
                {
                    // Return codes 1 and 2 each open the hint dialog with their own title and
                    // text, and the colour is not written to the car.
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1429);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1430);
                }
                else if (ret == 2)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1436);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1437);
                }
                break;

            case 3:
                // Club colours are stored as colour numbers; GetRGBvonFarbNummer turns the first
                // one into a Color. If painting fails, the picker keeps showing this club colour.
                LackFarbe = Verein_H.GetRGBvonFarbNummer(Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[0]);
                ret = Game.getcurrentPlayer().m_Garage[0].LakiereAuto((byte)choosenAuto, LackFarbe);
                if (ret == 0)
                {
                    Game.getcurrentPlayer().m_Garage[choosenAuto].m_Farbe = LackFarbe;
                    if (GetGarageCars.instance != null)
                    {
                        GetGarageCars.instance.FuelleGarage();
                    }

                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    GetGarageCars.ActivateRenderCam(false);
                    if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                    {
                        GetGarageCars.ActivateContentFolder(false);
                    }
                    EventManager.CallEvent(Enums.VollbildSchirme.HauptLevel);
                }
                else if (ret == 1)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1429);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1430);
                }
                else if (ret == 2)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1436);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1437);
                }
                break;

            case 4:
                // Same flow as case 3, using the club's second colour.
                LackFarbe = Verein_H.GetRGBvonFarbNummer(Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[1]);
                ret = Game.getcurrentPlayer().m_Garage[0].LakiereAuto((byte)choosenAuto, LackFarbe);
                if (ret == 0)
                {
                    Game.getcurrentPlayer().m_Garage[choosenAuto].m_Farbe = LackFarbe;
                    if (GetGarageCars.instance != null)
                    {
                        GetGarageCars.instance.FuelleGarage();
                    }

                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    GetGarageCars.ActivateRenderCam(false);
                    if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                    {
                        GetGarageCars.ActivateContentFolder(false);
                    }
                    EventManager.CallEvent(Enums.VollbildSchirme.HauptLevel);
                }
                else if (ret == 1)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1429);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1430);
                }
                else if (ret == 2)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1436);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1437);
                }
                break;
        }
    }

    public void CheckInEvents()
    {
        // Subscribes the static RePaint, which goes through GetInstance: an existing instance gets
        // fresh texts and a reset selection.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        // A new delegate for the same static method compares equal, so it removes the handler
        // added by CheckInEvents.
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
    {
        // Going through GetInstance recreates the dialog if Nullstellen has cleared it.
        LaptopDialog_Lakieren.GetInstance();
    }
}
