/*
 * Shows a pop-up screen for the current player that lists entries from either the m_aktEigentum or
 * the m_nichtEigentum list and acts on the selected one. A single static instance is created on
 * first use and hooked to EventManager.RePaint, so later repaint events only reload the player and
 * entry and refresh the texts. Each Paint call first rebuilds the layout through SetSchirm
 * (labels, tab menu, action button, select field, texts), then draws the boxes and stat rows, and
 * finally hands off to PaintMainScreen. PaintMainScreen reads tab clicks, list navigation and the
 * action button, and routes actions through KlickEvent. The shared fields ButtonSelektiert and
 * EigentumSel decide which list and which entry pEigentum points at.
 */
using UnityEngine;

public class iPadDialog_Eigentum : PopDialog
{
    private static iPadDialog_Eigentum instance;

    public Label eigentumName;
    public Label eigentumInfoUeberschrift;
    public Label eigentumInfoWert;

    public Button_Menue UnterNaviHori;
    public Button ButtonKauf;

    public int ButtonSelektiert;
    private Nutzer pNutzer;
    private Eigentum pEigentum;
    private EigentumSelectfeld eSelektfeld;
    public int EigentumSel;
    public Label[] Texte = new Label[11];

    public iPadDialog_Eigentum()
    { }

    /// <summary>
    /// Only the first call creates the instance, subscribes RePaint and builds the full screen, so
    /// the handler is added once. Later calls just reload pNutzer and pEigentum and rewrite the
    /// texts. The mit_ flags are reset to false on every call, whichever branch ran.
    /// </summary>
    public static iPadDialog_Eigentum GetInstance()
    {
        if (instance == null)
        {
            instance = new iPadDialog_Eigentum();
            instance.GetCurrentEigentum();
            instance.CheckInEvents();

            instance.SetSchirm();
        }
        else
        {
            instance.GetCurrentEigentum();
            instance.SetTexte();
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
    /// ButtonSelektiert picks the list (0 gives m_aktEigentum, anything else gives
    /// m_nichtEigentum), and EigentumSel indexes it. An index past the end yields null rather than
    /// an exception. For example, EigentumSel 3 on a list of 2 leaves pEigentum null. EigentumSel
    /// is not reset on a tab switch, so this check covers a stale index carried over from the other
    /// list.
    /// </summary>
    private void GetCurrentEigentum()
    {
        // Game.currentPlayer is 1-based, hence the -1 when indexing Game.nutzer.
        pNutzer = Game.nutzer[Game.currentPlayer - 1];
        if (ButtonSelektiert == 0)
        {

            if (pNutzer.nutzereigentum.m_aktEigentum.Count > EigentumSel)
            {
                pEigentum = pNutzer.nutzereigentum.m_aktEigentum[EigentumSel];
            }
            else
            {
                pEigentum = null;
            }
        }
        else
        {
            if (pNutzer.nutzereigentum.m_nichtEigentum.Count > EigentumSel)
            {
                pEigentum = pNutzer.nutzereigentum.m_nichtEigentum[EigentumSel];
            }
            else
            {
                pEigentum = null;
            }
        }
    }

    /// <summary>
    /// Runs every frame through SetSchirm. Labels are created only when missing, but font, colour,
    /// alignment and position are reapplied each time. SetTexte runs afterwards and overrides some
    /// of the alignments.
    /// </summary>
    public void SetLabels()
    {
        for (int i = 0; i < 11; i++)
        {
            if (Texte[i] == null)
            {
                Texte[i] = new Label();
            }
            Texte[i].m_Fontgr = 18;
            Texte[i].m_Farbe = Enums.Farbe.weiss;
            Texte[i].m_Alligment = TextAnchor.MiddleLeft;
        }

        Texte[0].m_Pos = iPadDialog.Positions[15];

        // Rect is a struct, so each m_Pos assignment stores a copy. Shifting r1 and r2 afterwards
        // moves only the next row. Rows 1 to 5 sit at offsets 0, 40, 80, 120 and 160 from
        // Positions[16] (left column) and Positions[17] (right column).
        Rect r1 = iPadDialog.Positions[16];
        Rect r2 = iPadDialog.Positions[17];
        Texte[1].m_Pos = r1;
        Texte[2].m_Pos = r2;
        r1.yMin += 40;
        r1.yMax += 40;
        r2.yMin += 40;
        r2.yMax += 40;
        Texte[3].m_Pos = r1;
        Texte[4].m_Pos = r2;
        r1.yMin += 40;
        r1.yMax += 40;
        r2.yMin += 40;
        r2.yMax += 40;
        Texte[5].m_Pos = r1;
        Texte[6].m_Pos = r2;
        r1.yMin += 40;
        r1.yMax += 40;
        r2.yMin += 40;
        r2.yMax += 40;
        Texte[7].m_Pos = r1;
        Texte[8].m_Pos = r2;
        r1.yMin += 40;
        r1.yMax += 40;
        r2.yMin += 40;
        r2.yMax += 40;
        Texte[9].m_Pos = r1;
        Texte[10].m_Pos = r2;

        if (eigentumName == null)
        {
            eigentumName = new Label();
        }
        eigentumName.m_Fontgr = 18;
        eigentumName.m_Farbe = Enums.Farbe.weiss;
        eigentumName.m_Alligment = TextAnchor.MiddleCenter;
        eigentumName.m_Pos = iPadDialog.Positions[21];

        if (eigentumInfoUeberschrift == null)
        {
            eigentumInfoUeberschrift = new Label();
        }
        eigentumInfoUeberschrift.m_Fontgr = 18;
        eigentumInfoUeberschrift.m_Farbe = Enums.Farbe.weiss;
        eigentumInfoUeberschrift.m_Alligment = TextAnchor.UpperLeft;
        // The header and value labels share one rectangle and are told apart only by their
        // upper-left and upper-right anchoring.
        eigentumInfoUeberschrift.m_Pos = iPadDialog.Positions[112];

        if (eigentumInfoWert == null)
        {
            eigentumInfoWert = new Label();
        }
        eigentumInfoWert.m_Fontgr = 18;
        eigentumInfoWert.m_Farbe = Enums.Farbe.weiss;
        eigentumInfoWert.m_Alligment = TextAnchor.UpperRight;
        eigentumInfoWert.m_Pos = iPadDialog.Positions[112];
    }

    /// <summary>
    /// Called from Paint on every frame, so everything here is re-applied continuously. pNutzer is
    /// loaded only if it is still null.
    /// </summary>
    public override void SetSchirm()
    {
        if (pNutzer == null)
        {
            GetCurrentEigentum();
        }
        SetLabels();

        if (UnterNaviHori == null)
        {
            UnterNaviHori = new Button_Menue(2, false);
            UnterNaviHori.m_AnzahlButtons = 2;
        }
        UnterNaviHori.m_Startpos = iPadDialog.Positions[13];
        UnterNaviHori.m_ButtonTyp = 25;
        UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // Spacing between the two tab buttons is one button width plus 4.
        UnterNaviHori.m_Abstand = (int)iPadDialog.Positions[13].width;
        UnterNaviHori.m_Abstand += 4;
        UnterNaviHori.m_Fontgr = 18;
        UnterNaviHori.StartB();
        // The menu selection is forced to at least 0, so one tab always shows as selected.
        if (UnterNaviHori.m_Sel < 0)
        {
            UnterNaviHori.m_Sel = 0;
        }
        UnterNaviHori.m_Selector = true;

        if (ButtonKauf == null)
        {
            ButtonKauf = new Button();
            ButtonKauf.m_Typ = 25;
        }
        ButtonKauf.m_Pos = iPadDialog.Positions[14];

        ConfigSelektfelder();
        SetTexte();
    }

    /// <summary>
    /// Fills the select field with the s_Bezeichnung of every entry in the list for the current
    /// tab. The field's m_Wert is then set to EigentumSel, which keeps the field and the dialog on
    /// the same index each frame before PaintSync can move it.
    /// </summary>
    private void ConfigSelektfelder()
    {
        if (eSelektfeld == null)
        {
            eSelektfeld = new EigentumSelectfeld();
            eSelektfeld.m_Ebene = 1;
        }

        if (ButtonSelektiert == 1)
        {
            eSelektfeld.m_TextAnzahl = pNutzer.nutzereigentum.m_nichtEigentum.Count;
            for (int i = 0; i < eSelektfeld.m_TextAnzahl; i++)
            {
                eSelektfeld.m_Text[i] = pNutzer.nutzereigentum.m_nichtEigentum[i].s_Bezeichnung;
            }
            eSelektfeld.initEigentum(pNutzer.nutzereigentum.m_nichtEigentum);
        }
        else
        {
            eSelektfeld.m_TextAnzahl = pNutzer.nutzereigentum.m_aktEigentum.Count;
            for (int i = 0; i < eSelektfeld.m_TextAnzahl; i++)
            {
                eSelektfeld.m_Text[i] = pNutzer.nutzereigentum.m_aktEigentum[i].s_Bezeichnung;
            }
            eSelektfeld.initEigentum(pNutzer.nutzereigentum.m_aktEigentum);
        }
        
        eSelektfeld.linkerPfeil = iPadDialog.Positions[19];
        eSelektfeld.rechterPfeil = iPadDialog.Positions[20];

        eSelektfeld.m_Typ = 1;
        eSelektfeld.mit_Ueberschrift = false;

        eSelektfeld.m_Wert = EigentumSel;
    }

    /// <summary>
    /// Rows are built as label/value pairs: even-indexed labels are right-aligned values and odd
    /// ones are left-aligned captions.
    /// </summary>
    private void SetTexte()
    {
        Texte[0].m_Text = Sprache.Text(679);
        Texte[0].m_Alligment = TextAnchor.MiddleLeft;

        Texte[1].m_Text = Sprache.Text2(19);
        Texte[1].m_Alligment = TextAnchor.MiddleLeft;
        Texte[2].m_Alligment = TextAnchor.MiddleRight;
        Texte[2].m_Text = pNutzer.GetKontoText();

        Texte[3].m_Text = Sprache.Text(27);
        Texte[3].m_Alligment = TextAnchor.MiddleLeft;
        Texte[4].m_Alligment = TextAnchor.MiddleRight;
        Texte[4].m_Text = pNutzer.GetStaerkeText();

        Texte[5].m_Text = Sprache.Text(184);
        Texte[5].m_Alligment = TextAnchor.MiddleLeft;
        Texte[6].m_Alligment = TextAnchor.MiddleRight;
        // The follower count is multiplied by 1000 before formatting. For example, 12 is passed to
        // FormatGTZ as 12000.
        Texte[6].m_Text = HF.FormatGTZ(pNutzer.m_NutzerSpieler.getFollowerZahl() * 1000).ToString();

        Texte[7].m_Text = Sprache.Text(26);
        Texte[7].m_Alligment = TextAnchor.MiddleLeft;
        Texte[8].m_Alligment = TextAnchor.MiddleRight;
        Texte[8].m_Text = pNutzer.m_NutzerSpieler.GetAlter().ToString();

        Texte[9].m_Text = Sprache.Text2(20);
        Texte[9].m_Alligment = TextAnchor.MiddleLeft;
        Texte[10].m_Alligment = TextAnchor.MiddleRight;
        Texte[10].m_Text = pNutzer.m_Level.ToString();

        if (pEigentum != null)
        {
            eigentumName.m_Text = pEigentum.s_Bezeichnung;
            eigentumInfoUeberschrift.m_Text = pEigentum.getEigentumInfoString(true);
            eigentumInfoWert.m_Text = pEigentum.getEigentumInfoString(false);
        }
        else
        {
            eigentumInfoUeberschrift.m_Text = Sprache.Text2(21);
            eigentumInfoWert.m_Text = "";
        }

        UnterNaviHori.button[0].m_Text = Sprache.Text2(23);
        UnterNaviHori.button[0].m_Ebene = 1;
        UnterNaviHori.button[1].m_Text = Sprache.Text2(22);
        UnterNaviHori.button[1].m_Ebene = 1;

        ButtonKauf.m_Ebene = 1;
    }

    /// <summary>
    /// Returns false after every frame's drawing, whatever was clicked.
    /// </summary>
    public override bool Paint()
    {
        SetSchirm();

        GUI.DrawTexture(iPadDialog.Positions[11], guiToken.Boxen[1]);
        GUI.DrawTexture(iPadDialog.Positions[12], guiToken.Boxen[2]);

        for (int i = 0; i < 11; i++)
        {
            Texte[i].Paint();
        }


        PaintMainScreen(ButtonSelektiert);

        return false;
    }

    /// <summary>
    /// welcher is the active tab (ButtonSelektiert as passed from Paint). The tab menu returns an
    /// index of 0 or higher only when a tab was clicked. That index becomes ButtonSelektiert and
    /// goes through KlickEvent, where values 0 and 1 match no case, and pEigentum is then reloaded
    /// for the new list.
    /// </summary>
    public void PaintMainScreen(int welcher)
    {
        int bSel = UnterNaviHori.Paint();
        if (bSel >= 0)
        {
            ButtonSelektiert = bSel;
            KlickEvent(bSel);
            GetCurrentEigentum();
        }
        if (welcher == 0)
        {
            ButtonKauf.m_Text = Sprache.Text2(23);
        }
        else if (welcher == 1)
        {
            ButtonKauf.m_Text = Sprache.Text2(22);
        }

        int vs = 0;
        int NewSel = eSelektfeld.PaintSync(ref vs);

        // The dialog adopts the field's m_Wert, not NewSel, and reloads pEigentum so the info
        // labels follow the navigation.
        if (NewSel != EigentumSel)
        {
            EigentumSel = eSelektfeld.m_Wert;
            GetCurrentEigentum();
        }

        eigentumName.Paint();
        eigentumInfoUeberschrift.Paint();
        eigentumInfoWert.Paint();

        

        // The action button appears only when the list has entries. On tab 1 it is not painted at
        // all, and so cannot be clicked, while the current player's m_Konto is below the entry's
        // s_Kaufpreis. For example, a balance of 500 against a price of 800 hides it.
        if (eSelektfeld.m_TextAnzahl > 0)
        {
            bool blockiert = false;
            if (pEigentum != null && welcher == 1 && Game.getcurrentPlayer().m_Konto < pEigentum.s_Kaufpreis)
            {
                blockiert = true;
            }
            if(!blockiert)
            if (ButtonKauf.Paint())
            {
                if (welcher == 0)
                {
                    // Tab 0 sends case 11 and tab 1 sends case 12. pEigentum is reloaded
                    // afterwards because the action changes the list contents.
                    KlickEvent(11);
                    GetCurrentEigentum();
                }
                else
                {
                    KlickEvent(12);
                    GetCurrentEigentum();
                }
            }
        }
    }

    /// <summary>
    /// Case 8 resets currentPopSchirm to Keiner and fires event 0. Cases 11 and 12 call
    /// VerkaufEigentum or KaufEigentum on the current entry and refresh level visibility. Any other
    /// value does nothing.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                LevelControll.instance.UpdateVisibility();
                EventManager.CallEvent(0);
                break;
            case 11:
                pNutzer.nutzereigentum.VerkaufEigentum(pEigentum, pNutzer);
                LevelControll.instance.UpdateVisibility();
                break;
            case 12:
                pNutzer.nutzereigentum.KaufEigentum(pEigentum, pNutzer);
                LevelControll.instance.UpdateVisibility();
                break;
        }
    }

    #region Ereignisse
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    

    /// <summary>
    /// Static so it can be used as the event delegate. It reaches the dialog only through
    /// GetInstance, which refreshes the existing instance's data.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
    #endregion
}
