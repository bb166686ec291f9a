/*
 * Draws the shares page of the finance screen. The page shows a scrolling list of either every
 * sponsor (market mode) or the current player's depot, plus details and a price chart for the
 * selected company, and four input fields with four buttons to buy, sell, set a stop price and set
 * a target price. SetSchirm is the rebuild path; it runs from GetInstance, on every list or mode
 * click and after each action except a failed purchase. Paint copies the field values into
 * KaufWerte, stopKurs and zielKurs every frame, and KlickEvent hands them to pNutzer.aktien.
 */
using UnityEngine; 

public class PCDialog_Finanzen_Aktien : PopDialog
{
    private static PCDialog_Finanzen_Aktien instance;

    /// <summary>
    /// TextRechts holds the name, info string and current price in 0–2 and the depot figures in
    /// 3–7.
    /// </summary>
    public Label[] TextLinks = new Label[1];
    public Label[] TextRechts = new Label[8];

    public Button_Menue NaviVerti;
    public Button_Menue NaviDepotMarkt;
    /// <summary>
    /// ButtonSelektiert indexes the sponsor list when ButtonSelektiertDepot is 0 and the player's
    /// depot when it is 1.
    /// </summary>
    public int ButtonSelektiert = 0;
    public int ButtonSelektiertDepot = 0;


    private Sponsor pSponsor;
    /// <summary>
    /// Index into the parallel pNutzer.aktien arrays m_Stueck, m_KaufKurs, m_KursStop and
    /// m_KursZiel. It is read only while imDepot is true.
    /// </summary>
    private int DepotArray = -1;
    private Nutzer pNutzer;
    private bool imDepot = false;
    /// <summary>
    /// Fields 0 and 1 are integer quantities for buying and selling; fields 2 and 3 are the stop
    /// and target prices.
    /// </summary>
    private InputSelectfeld[] SF_Stueck = new InputSelectfeld[4];
    private float zielKurs;
    private float stopKurs;
    public Chart Aktienchart;

    public Button[] KaufButtonM = new Button[4];
    /// <summary>
    /// Quantities for buying (0) and selling (1), copied from SF_Stueck.
    /// </summary>
    public int[] KaufWerte = new int[2];

    /// <summary>
    /// Only the singleton reference and the depot lookup are cleared. The next GetInstance creates
    /// a new object, so the other fields start from their defaults anyway.
    /// </summary>
    public void Nullstellen()
    {
        imDepot = false;
        DepotArray = -1;
        instance = null;
    }

    /// <summary>
    /// Unlike PCDialog_Finanzen, every call rebuilds the screen, so each fetch reflects the current
    /// sponsors and depot.
    /// </summary>
    public static PCDialog_Finanzen_Aktien GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Finanzen_Aktien();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetSchirm();
        }
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance; 
    }

    /// <summary>
    /// This runs on each rebuild, so the quantity fields return to 1 after every rebuild. Stop and
    /// target are refilled from the depot entry when the share is held and set to 0 when it is not.
    /// </summary>
    public void InitSelectfelder()
    {
        for (int i = 0; i < 4; i++)
        {
            if (SF_Stueck[i] == null)
                SF_Stueck[i] = new InputSelectfeld();
            SF_Stueck[i].m_Ebene = 1;
            SF_Stueck[i].m_Pos = PCDialog.GetInstance().Positions[29 + i];
            SF_Stueck[i].m_Typ = 0;
            SF_Stueck[i].m_Fontgr = 18;
            // Quantities range from 1 to 100; prices range from 0 to 100000 in steps of 0.5.
            if (i < 2)
            {
                SF_Stueck[i].m_MinWert = 1;
                SF_Stueck[i].m_MaxWert = 100;
            }
            else
            {
                SF_Stueck[i].m_MinFloatWert = 0.0f;
                SF_Stueck[i].m_MaxFloatWert = 100000;
                SF_Stueck[i].m_floatIntervall = 0.5f;
                SF_Stueck[i].m_MakeFloat = true;
                SF_Stueck[i].waehrungsZusatz = " €";
            }
            SF_Stueck[i].m_Intervall = 1;
            if (i == 2)
            {
                if (imDepot)
                {
                    SF_Stueck[i].m_floatWert = pNutzer.aktien.m_KursStop[DepotArray];
                    SF_Stueck[i].hiddenFloatValue = pNutzer.aktien.m_KursStop[DepotArray];
                }
                else
                {
                    SF_Stueck[i].m_floatWert = 0;
                    SF_Stueck[i].hiddenFloatValue = 0;
                }
            }
            else if (i == 3)
            {
                if (imDepot)
                {
                    SF_Stueck[i].m_floatWert = pNutzer.aktien.m_KursZiel[DepotArray];
                    SF_Stueck[i].hiddenFloatValue = pNutzer.aktien.m_KursZiel[DepotArray];
                }
                else
                {
                    SF_Stueck[i].m_floatWert = 0;
                    SF_Stueck[i].hiddenFloatValue = 0;
                }
            }
            else
            {
                SF_Stueck[i].m_intWert = 1;
                SF_Stueck[i].hiddenValue = 1;
            }
            // Float fields show the ToString of the value with waehrungsZusatz appended. For
            // example, 12.5 becomes "12.5 €" under a culture that uses a decimal point.
            if (i < 2)
                SF_Stueck[i].m_Text[0] = SF_Stueck[i].hiddenValue.ToString();
            else
                SF_Stueck[i].m_Text[0] = SF_Stueck[i].hiddenFloatValue.ToString() + SF_Stueck[i].waehrungsZusatz;
            // Seeds the cached values so KlickEvent has inputs even before the first Paint reads
            // the fields back.
            switch (i)
            {
                case 0:
                case 1:
                    KaufWerte[i] = SF_Stueck[i].hiddenValue;
                    break;
                case 2:
                    stopKurs = SF_Stueck[i].hiddenFloatValue;
                    break;
                case 3:
                    zielKurs = SF_Stueck[i].hiddenFloatValue;
                    break;
            }
            SF_Stueck[i].mit_Ueberschrift = false;
            SF_Stueck[i].m_Ueberrolllen = true;
        }
    }

    /// <summary>
    /// With no sponsors it returns before touching pNutzer or pSponsor, so both keep their earlier
    /// values.
    /// </summary>
    private void GetCurrentSponsor()
    {
        if (Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren.Count == 0) return;
        // currentPlayer is one-based, so player 1 is Game.nutzer[0].
        pNutzer = Game.nutzer[Game.currentPlayer - 1];
        if (ButtonSelektiertDepot == 0)
        {
            // In market mode the depot lookup decides imDepot, and DepotArray is passed to it by
            // reference.
            pSponsor = Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren[ButtonSelektiert];
            imDepot = pNutzer.aktien.GetAktieimDepotmitUID(pSponsor.m_Aktie.sponsor_uid, ref DepotArray);
        }
        else
        {
            //Prüfung wichtig, da sich Listengröße verändert haben könnte
            if (pNutzer.aktien.Depot.Count <= ButtonSelektiert)
            {
                // Example: with ButtonSelektiert at 2 and the depot shrunk to 2 entries, the
                // selection falls back to the first entry.
                ButtonSelektiert = 0;
                NaviVerti.m_Sel = 0;
            }
            if (pNutzer.aktien.Depot.Count <= 0)
            {
                // An empty depot switches back to market mode and runs again. The second pass
                // takes the market branch, so this recurses at most once.
                ButtonSelektiertDepot = 0;
                NaviDepotMarkt.m_Sel = 0;
                GetCurrentSponsor();
                return;
            }

            pSponsor = pNutzer.aktien.Depot[ButtonSelektiert].m_Sponsor;
            imDepot = true;
            DepotArray = ButtonSelektiert;
        }

        // The chart is created here if needed, because its axis labels are written before
        // SetSchirm reaches SetChart.
        if (Aktienchart == null) SetChart();
        float min = 1000f;
        float max = 1f;
        pSponsor.m_Aktie.GetMinMaxKurs(ref min, ref max);
        // "n2" formats with two decimals and the group separators of the current culture.
        Aktienchart.YMinBezeichung = min.ToString("n2") + " €/" + Sprache.Text(1446);
        Aktienchart.YMaxBezeichung = max.ToString("n2") + " €";
        Aktienchart.XBezeichung = Sprache.Text(1445) + ": " + pSponsor.m_Aktie.m_Kurs.ToString("n2") + " €";
    }

    public override void SetSchirm()
    {
        // Order matters here. InitSelectfelder needs imDepot and DepotArray, SetNavi needs pNutzer
        // in depot mode, and SetTexte writes into controls that SetNavi and SetTextFelder create.
        GetCurrentSponsor();
        InitSelectfelder();
        SetNavi();
        SetTextFelder();
        SetTexte();
        SetChart();
    }

    void SetChart()
    {
        // The chart is created once, and its position is not reapplied on later rebuilds.
        if (Aktienchart == null)
        {
            Aktienchart = new Chart();
            Aktienchart.m_Pos = PCDialog.GetInstance().Positions[37];
        }
    }

    void SetTextFelder()
    {
        //Beschreibung
        if (TextLinks[0] == null)
        {
            TextLinks[0] = new Label();
        }
        // Labels are created once, and their layout is reapplied on each rebuild.
        TextLinks[0].m_Pos = PCDialog.GetInstance().Positions[11];
        TextLinks[0].m_Alligment = TextAnchor.MiddleCenter;
        TextLinks[0].m_Farbe = Enums.Farbe.weiss;
        TextLinks[0].m_Fontgr = 18;
        TextLinks[0].m_BGImage = GUI_Token.instance.LabelBG[0];
        if (TextRechts[0] == null)
        {
            TextRechts[0] = new Label();
        }
        TextRechts[0].m_Pos = PCDialog.GetInstance().Positions[17];
        TextRechts[0].m_Alligment = TextAnchor.MiddleLeft;
        TextRechts[0].m_Farbe = Enums.Farbe.weiss;
        TextRechts[0].m_Fontgr = 18;
        if (TextRechts[1] == null)
        {
            TextRechts[1] = new Label();
        }
        TextRechts[1].m_Pos = PCDialog.GetInstance().Positions[20];
        TextRechts[1].m_Alligment = TextAnchor.MiddleLeft;
        TextRechts[1].m_Farbe = Enums.Farbe.weiss;
        TextRechts[1].m_Fontgr = 18;
        if (TextRechts[2] == null)
        {
            TextRechts[2] = new Label();
        }
        TextRechts[2].m_Pos = PCDialog.GetInstance().Positions[21];
        TextRechts[2].m_Alligment = TextAnchor.MiddleLeft;
        TextRechts[2].m_Farbe = Enums.Farbe.weiss;
        TextRechts[2].m_Fontgr = 18;
        // Labels 3–7 use the consecutive positions 24–28.
        for (int i = 0; i < 5; i++)
        {
            if (TextRechts[3 + i] == null)
            {
                TextRechts[3 + i] = new Label();
            }
            TextRechts[3 + i].m_Pos = PCDialog.GetInstance().Positions[24 + i];
            TextRechts[3 + i].m_Alligment = TextAnchor.MiddleLeft;
            TextRechts[3 + i].m_Farbe = Enums.Farbe.weiss;
            TextRechts[3 + i].m_Fontgr = 18;
        }
    }

    void SetNavi()
    {
        // The list length follows the active mode: all sponsors in market mode, or the depot
        // entries in depot mode.
        int anzahl = Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren.Count;
        if (ButtonSelektiertDepot == 1)
        {
            anzahl = pNutzer.aktien.Depot.Count;
        }

        if (NaviVerti == null)
        {
            NaviVerti = new Button_Menue(anzahl, false);
            NaviVerti.m_Startpos = PCDialog.GetInstance().Positions[18];
            NaviVerti.m_ButtonTyp = 25;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        NaviVerti.m_AnzahlButtons = anzahl;
        NaviVerti.m_Abstand = (int)PCDialog.GetInstance().Positions[18].height;
        NaviVerti.m_Abstand += 2;
        NaviVerti.m_Fontgr = 18;

        NaviVerti.m_Selector = true;
        NaviVerti.m_ScrollAnzeigeElemente = 19;
        // When all entries fit in the 19 visible rows, the list extends to the right edge of
        // Positions[10]; otherwise it ends at the right edge of Positions[18].
        if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        else
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[18].xMax;

        NaviVerti.StartB();
        NaviVerti.m_ScrollAnzeigeElemente = 19;
        NaviVerti.mitScroll = true;
        NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
        NaviVerti.m_ScrollPos = PCDialog.GetInstance().Positions[23];
        NaviVerti.m_Scroll.m_MausradPos = NaviVerti.m_ScrollPos;
        // The mouse-wheel area spans from the list's left edge to Positions[10].xMax, whatever the
        // list length.
        NaviVerti.m_Scroll.m_MausradPos.xMin = NaviVerti.m_Startpos.xMin;
        NaviVerti.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        NaviVerti.m_ScrollTyp = 2;

        if (NaviVerti.m_Sel < 0)
            NaviVerti.m_Sel = 0;


        // Two-button mode toggle: index 0 is market mode and index 1 is depot mode, as
        // GetCurrentSponsor and SetNavi read it.
        if (NaviDepotMarkt == null)
        {
            NaviDepotMarkt = new Button_Menue(2, false);
            NaviDepotMarkt.m_AnzahlButtons = 2;
        }
        NaviDepotMarkt.m_Startpos = PCDialog.GetInstance().Positions[40];
        NaviDepotMarkt.m_ButtonTyp = 25;
        NaviDepotMarkt.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        NaviDepotMarkt.m_Abstand = (int)PCDialog.GetInstance().Positions[40].width;
        NaviDepotMarkt.m_Abstand += 1;
        NaviDepotMarkt.m_Fontgr = 18;
        NaviDepotMarkt.StartB();
        if (NaviDepotMarkt.m_Sel < 0)
            NaviDepotMarkt.m_Sel = 0;
        NaviDepotMarkt.m_Selector = true;

        for (int i = 0; i < 4; i++)
        {
            // The action buttons get their layout only when first created. Their index i is passed
            // straight to KlickEvent.
            if (KaufButtonM[i] == null)
            {
                KaufButtonM[i] = new Button();
                KaufButtonM[i].m_Ebene = 1;
                KaufButtonM[i].m_Pos = PCDialog.GetInstance().Positions[33 + i];
                KaufButtonM[i].m_Fontgr = 18;
                KaufButtonM[i].m_Typ = 25;
            }
        }
    }

    void SetTexte()
    {
        if (ButtonSelektiertDepot == 0)
        {
            // The loop bound was set from this same list's Count in SetNavi during this rebuild.
            for (int i = 0; i < NaviVerti.m_AnzahlButtons; i++)
            {
                NaviVerti.button[i].m_Text = Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren[i].m_Name;
                NaviVerti.button[i].m_Ebene = 1;
            }
        }
        else
        {
            for (int i = 0; i < NaviVerti.m_AnzahlButtons; i++)
            {
                NaviVerti.button[i].m_Text = pNutzer.aktien.Depot[i].m_Name;
                NaviVerti.button[i].m_Ebene = 1;
            }
        }
        // Without a selected sponsor, the toggle, the detail labels and the action buttons keep
        // their previous texts.
        if (pSponsor == null) return;
        NaviDepotMarkt.button[0].m_Text = Sprache.Text(1447);
        NaviDepotMarkt.button[0].m_Ebene = 1;
        NaviDepotMarkt.button[1].m_Text = Sprache.Text(1448);
        NaviDepotMarkt.button[1].m_Ebene = 1;

        TextLinks[0].m_Text = Sprache.Text(1443);
        TextRechts[0].m_Text = pSponsor.m_Name;
        TextRechts[1].m_Text = pSponsor.getInfoString(true);
        TextRechts[2].m_Text = Sprache.Text(1449) + ": " + pSponsor.m_Aktie.m_Kurs.ToString("n2") + " €";
        if (imDepot)
        {
            TextRechts[3].m_Text = Sprache.Text(1450) + ": " + pNutzer.aktien.m_Stueck[DepotArray].ToString() + " " + Sprache.Text(1451);
            TextRechts[4].m_Text = Sprache.Text(1452) + ": " + pNutzer.aktien.m_KaufKurs[DepotArray].ToString("n2") + " €";
            // This is the difference between the current price and the stored purchase price, not
            // multiplied by the share count. For example, a price of 12.50 against a purchase
            // price of 10.00 shows 2.50 €.
            TextRechts[5].m_Text = Sprache.Text(1453) + ": " + (pSponsor.m_Aktie.m_Kurs - pNutzer.aktien.m_KaufKurs[DepotArray]).ToString("n2") + " €";
            TextRechts[6].m_Text = Sprache.Text(1454) + ": " + pNutzer.aktien.m_KursStop[DepotArray].ToString("n2") + " €";
            TextRechts[7].m_Text = Sprache.Text(1455) + ": " + pNutzer.aktien.m_KursZiel[DepotArray].ToString("n2") + " €";
        }
        else
        {
            TextRechts[3].m_Text = Sprache.Text(1450) + ": ";
            // The depot lines are cleared so that figures from a previously selected holding do
            // not remain.
            TextRechts[4].m_Text = "";
            TextRechts[5].m_Text = "";
            TextRechts[6].m_Text = "";
            TextRechts[7].m_Text = "";
        }
        KaufButtonM[0].m_Text = Sprache.Text(1456);
        KaufButtonM[1].m_Text = Sprache.Text(1457);
        // The stop and target buttons reuse the texts of the stop and target labels.
        KaufButtonM[2].m_Text = Sprache.Text(1454);
        KaufButtonM[3].m_Text = Sprache.Text(1455);
    }

    public override bool Paint()
    {
        // Labels are drawn even when no sponsor is selected. In that case everything after the
        // null check, including navigation, is skipped.
        for (int i = 0; i < 1; i++)
        {
            TextLinks[i].Paint();
        }
        for (int i = 0; i < 8; i++)
        {
            TextRechts[i].Paint();
        }

        //Aktuelles Bild Firma zeichnen
        if (pSponsor == null) return false;
        Texture2D tex = pSponsor.GetBMP();
        //Bild wichtig, sonnst wird zwischengespeichert!!! was beim Zurückwechsel passiert
        if (tex != null)
            GUI.DrawTexture(PCDialog.GetInstance().Positions[22], tex);

        for (int i = 0; i < 4; i++)
        {
            bool klick = false;
            int welches = 0;
            // InitSelectfelder sets type 0, so each field is switched to type 3 before its first
            // draw and kept there.
            if (SF_Stueck[i].m_Typ != 3)
                SF_Stueck[i].m_Typ = 3;
            SF_Stueck[i].PaintKlickbar(ref klick, ref welches);
            switch (i)
            {
                case 0:
                case 1:
                    // Reading the fields back every frame keeps KaufWerte, stopKurs and zielKurs
                    // current for a button clicked below in the same frame.
                    KaufWerte[i] = SF_Stueck[i].hiddenValue;
                    break;
                case 2:
                    stopKurs = SF_Stueck[i].hiddenFloatValue;
                    break;
                case 3:
                    zielKurs = SF_Stueck[i].hiddenFloatValue;
                    break;
            }
        }

        for (int i = 0; i < 4; i++)
        {
            // Button i triggers action i: 0 buys, 1 sells, 2 sets the stop price, 3 sets the
            // target price.
            if (KaufButtonM[i].Paint())
            {
                KlickEvent(i);
            }
        }


        PaintNavi();

        // Chart points are recomputed every frame from the whole price history, using the bounds
        // returned by GetMinMaxKurs.
        float min = 5f;
        float max = 12f;
        pSponsor.m_Aktie.GetMinMaxKurs(ref min, ref max);
        Aktienchart.KalkPunkte(pSponsor.m_Aktie.m_KursVerlauf, min, max);
        Aktienchart.Paint();
        return false;
    }

    public void PaintNavi()
    {
        // Clicking a list entry rebuilds the whole page for that entry.
        int backval = NaviVerti.Paint();
        if (backval >= 0)
        {
            ButtonSelektiert = backval;
            SetSchirm();
        }
        // The mode toggle is drawn only while the player holds at least one depot entry.
        // GetCurrentSponsor handles a depot that empties while depot mode is active.
        if (pNutzer.aktien.Depot.Count > 0)
        {
            backval = NaviDepotMarkt.Paint();
            if (backval >= 0)
            {
                ButtonSelektiertDepot = backval;
                // Offset by 10 so the mode switch does not collide with the action cases 0–3.
                KlickEvent(10 + backval);
            }
        }
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0:
                // On success the page is rebuilt, which resets the quantities. On failure a quick
                // pop-up is shown and the entered quantity stays as it was.
                if (pNutzer.aktien.KaufeAktien(pSponsor.m_Aktie.sponsor_uid, KaufWerte[0], pNutzer))
                    SetSchirm();
                else
                    Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.PCDialog);
                break;
            case 1:
                // The page is rebuilt after every sale call, whatever its outcome.
                pNutzer.aktien.VerkaufeAktien(pSponsor.m_Aktie.sponsor_uid, KaufWerte[1], pNutzer);
                SetSchirm();
                break;
            case 2:
                // Rebuilding afterwards makes the labels and field 2 reread m_KursStop from the
                // depot.
                pNutzer.aktien.SetzeStopkurs(pSponsor.m_Aktie, stopKurs);
                SetSchirm();
                break;
            case 3:
                pNutzer.aktien.SetzeZielkurs(pSponsor.m_Aktie, zielKurs);
                SetSchirm();
                break;
            // Both mode cases only rebuild. GetCurrentSponsor and SetNavi then read the
            // ButtonSelektiertDepot value that PaintNavi has just set.
            case 10:
                //Im Depot
                SetSchirm();
                break;
            case 11:
                //Im Marktplatz
                SetSchirm();
                break;
        }
    }

    /// <summary>
    /// Called once, when GetInstance creates the singleton.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }


    public static void RePaint()
    {
    }
}
