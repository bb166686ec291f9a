/*
 * Runs a single shared laptop pop-up that shows the current player's garage cars one at a time and
 * calls AutoUmparken for the chosen one. GetInstance builds it once and hooks RePaint. Aufruf must
 * follow to count the cars and set up the arrow selector; until then the car count is 0 and only
 * the no-car label appears. On each Paint frame the code re-syncs the slot from the selector,
 * fills eight detail rows and draws the render texture. With more than one car it also draws the
 * action button, whose KlickEvent closes the pop-up and returns to the main level.
 */
using UnityEngine;

public class LaptopDialog_Parken: PopDialog
{
    /// <summary>
    /// The single shared dialog, created on first use; Nullstellen clears it so the next
    /// GetInstance builds a new one.
    /// </summary>
    private static LaptopDialog_Parken instance;

    public Label BoxU;
    private PfeilSelectfeld autoSelect;
    /// <summary>
    /// Slot index of the shown car; GetInstance resets it to 0 and UpdateAuto copies it back from
    /// the selector on each paint.
    /// </summary>
    private int choosenAuto;
    /// <summary>
    /// Car count cached by Aufruf and read by PaintMainScreen; a count of 0 shows only the no-car
    /// label.
    /// </summary>
    private int AnzahlAutos;
    public Button VerkaufenButton;
    public int ButtonSelektiert;
    private Label keinAutoL;

    /// <summary>
    /// Eight caption and value pairs, laid out in two columns of four rows.
    /// </summary>
    Label[] AutoInfoWas = new Label[8];
    Label[] AutoInfoWert = new Label[8];

    public LaptopDialog_Parken()
    {
        autoSelect = new PfeilSelectfeld();
    }

    public void Nullstellen()
    {
        instance = null;
    }

    public void Aufruf()
    {
        GetGarageCars.ActivateRenderCam(true);
        // Cars are counted on the first garage entry, which also performs AutoUmparken, while car
        // data is read per slot.
        AnzahlAutos = Game.getcurrentPlayer().m_Garage[0].AnzahlAutos();
        if (AnzahlAutos > 0)
        {
            autoSelect.linkerPfeil = LaptopDialog.GetInstance().Positions[15];
            autoSelect.rechterPfeil = LaptopDialog.GetInstance().Positions[16];
            autoSelect.m_Pos = LaptopDialog.GetInstance().Positions[14];
            autoSelect.m_Ebene = 1;
            autoSelect.AnzahlElemente = AnzahlAutos;
            // Configuration applies the arrow positions and the count before m_Wert is read as the
            // starting slot.
            autoSelect.Configuration();
            choosenAuto = autoSelect.m_Wert;
            UpdateAuto();
        }
        else
        {
            autoSelect.Nullstellen();
            choosenAuto = autoSelect.m_Wert;
            UpdateAuto();
        }
    }

    public static LaptopDialog_Parken GetInstance()
    {
        if (instance == null)
        {
            instance = new LaptopDialog_Parken();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetTexte();
        }

        // Reset on every GetInstance call, including each RePaint; UpdateAuto restores it from the
        // selector on the next paint.
        instance.choosenAuto = 0;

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
        BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 26;

        if (VerkaufenButton == null)
        {
            VerkaufenButton = new Button();
            VerkaufenButton.m_Typ = Enums.ButtonTypen.KeinBild;
            VerkaufenButton.m_Ebene = 1;
            VerkaufenButton.m_Fontgr = 18;
            // Unlike the title box, the button's position is set only when the button is created.
            VerkaufenButton.m_Pos = LaptopDialog.GetInstance().Positions[5];
        }

        int diff = 30;
        // Rows 0 to 3 use the left rectangles (Positions 17 and 18) and rows 4 to 7 the right ones
        // (27 and 28), restarting the 30 step; row 5 therefore sits 30 below the top of the right
        // column.
        for (int i = 0; i < 8; i++)
        {
            AutoInfoWas[i] = new Label();
            AutoInfoWas[i].m_Fontgr = 20;
            AutoInfoWas[i].m_Farbe = Enums.Farbe.weiss;
            if (i <= 3)
            {
                AutoInfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[17];
                AutoInfoWas[i].m_Pos.yMin += diff * i;
                // Raising yMin alone keeps yMax and shrinks the Rect, so yMax is set again to
                // restore the base height.
                AutoInfoWas[i].m_Pos.yMax = AutoInfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[17].height;
            }
            else
            {
                AutoInfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[27];
                AutoInfoWas[i].m_Pos.yMin += diff * (i-4);
                AutoInfoWas[i].m_Pos.yMax = AutoInfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[27].height;
            }
            AutoInfoWas[i].m_Alligment = TextAnchor.MiddleLeft;

            AutoInfoWert[i] = new Label();
            AutoInfoWert[i].m_Fontgr = 20;
            AutoInfoWert[i].m_Farbe = Enums.Farbe.weiss;
            if (i <= 3)
            {
                AutoInfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[18];
                AutoInfoWert[i].m_Pos.yMin += diff * i;
                AutoInfoWert[i].m_Pos.yMax = AutoInfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[18].height;
            }
            else
            {
                AutoInfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[28];
                AutoInfoWert[i].m_Pos.yMin += diff * (i-4);
                AutoInfoWert[i].m_Pos.yMax = AutoInfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[28].height;
            }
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
        BoxU.m_Text = Sprache.Text(1438);
        VerkaufenButton.m_Text = Sprache.Text(1438);

        AutoInfoWas[0].m_Text = Sprache.Text(1422);
        AutoInfoWas[1].m_Text = Sprache.Text2(11);
        AutoInfoWas[2].m_Text = Sprache.Text2(12);
        AutoInfoWas[3].m_Text = Sprache.Text(1435);
        AutoInfoWas[4].m_Text = Sprache.Text(1424);
        AutoInfoWas[5].m_Text = Sprache.Text(204);
        AutoInfoWas[6].m_Text = Sprache.Text2(10);
        AutoInfoWas[7].m_Text = Sprache.Text(1425);
        keinAutoL.m_Text = Sprache.Text(1401);
    }

    public override bool Paint()
    {
        GUI.DrawTexture(LaptopDialog.GetInstance().Positions[44], GUI_Token_Elemente.instance.BackgroundsGarage[1]);

        BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
        BoxU.Paint();
        PaintMainScreen(ButtonSelektiert);

        return false;
    }

    public void PaintMainScreen(int welcher)
    {
        if (AnzahlAutos > 0)
        {
            int rueckgabe = 0;
            // rueckgabe becomes non-zero when an arrow changes the selection, which triggers a
            // second refresh of the rows.
            autoSelect.Paint(ref rueckgabe);
            UpdateAuto();
            if (rueckgabe != 0)
            {
                getAutoInfos(choosenAuto);
            }

            for (int i = 0; i < 8; i++)
            {
                AutoInfoWas[i].Paint();
                AutoInfoWert[i].Paint();
            }

            //Render Teil 
            if ((GetGarageCars.instance != null))
            {
                GetGarageCars.instance.CamPosSlot = choosenAuto;
                GUI.DrawTexture(LaptopDialog.GetInstance().Positions[14], GetGarageCars.instance.rt);
            }

            // The button is drawn only with two or more cars, so KlickEvent(2) can be reached from
            // here only in that case.
            if (AnzahlAutos > 1)
            {
                if (VerkaufenButton.Paint())
                {
                    KlickEvent(2);
                }
            }
        }
        else
        {
            keinAutoL.Paint();
        }
    }

    private void getAutoInfos(int Welches)
    {
        // Name, purchase price and the NutzerAuto table entries are looked up by car type, the
        // current value comes from the car itself, and the slot is shown one-based: slot 2 shows
        // 3.
        AutoInfoWert[0].m_Text = NutzerAuto.Autoname[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp];
        AutoInfoWert[1].m_Text = HF.FormatGTZ(NutzerAuto.Kaufpreis[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp], 0, false);
        AutoInfoWert[2].m_Text = HF.FormatGTZ(Game.getcurrentPlayer().m_Garage[Welches].m_Wert, 0, false);
        AutoInfoWert[3].m_Text = (Welches + 1).ToString();
        AutoInfoWert[4].m_Text = NutzerAuto.PS[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
        AutoInfoWert[5].m_Text = NutzerAuto.Fame[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
        AutoInfoWert[6].m_Text = NutzerAuto.Glueck[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
        AutoInfoWert[7].m_Text = NutzerAuto.ZeitBonus[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
    }

    private void UpdateAuto()
    {
        // Skips a selector value at or past the car count, so the previous slot stays shown.
        if (autoSelect.m_Wert < AnzahlAutos)
        {
            choosenAuto = autoSelect.m_Wert;
            getAutoInfos(choosenAuto);
            if (GetGarageCars.instance != null)
            {
                GetGarageCars.instance.CamPosSlot = choosenAuto;

                GetGarageCars.instance.SetRenderCamPos(choosenAuto);
            }
        }
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 2:
                // Passes the chosen slot, narrowed to a byte, to AutoUmparken. It then closes the
                // pop-up the same way as a successful paint: refill the garage, camera off,
                // content hidden outside the Garage scene, main level shown.
                Game.getcurrentPlayer().m_Garage[0].AutoUmparken((byte)choosenAuto);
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
                break;
        }
    }

    public void CheckInEvents()
    {
        // RePaint only calls GetInstance, which gives an existing instance fresh texts and a reset
        // selection.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
    {
        LaptopDialog_Parken.GetInstance();
    }
}
