/*
 * Shows a pop-up screen for the current player's real-estate entries, the m_aktImmobilien and
 * m_nichtImmobilien lists, together with the entry the player currently lives in. A single static
 * instance is created on first use and hooked to EventManager.RePaint; later repaint events reload
 * the player, the selected entry and the inhabited entry, then refresh the texts. Each Paint call
 * rebuilds the layout via SetSchirm and draws boxes and summary rows, then PaintMainScreen handles
 * tab clicks, list navigation, the two action buttons and the picture of the inhabited entry.
 * ButtonSelektiert, ImmobilieSel and privatLeben.Wohnung together decide what pImmobilie and
 * pBewohnteImmobilie point at. All actions are dispatched through KlickEvent.
 */
using UnityEngine;

public class iPadDialog_IKauf : PopDialog
{
    private static iPadDialog_IKauf instance;

    public Label TextBewohnt;
    
    public Button_Menue UnterNaviHori;
    public Button ButtonKauf;
    public Button ButtonEinzug;

    public int ButtonSelektiert;
    private Nutzer pNutzer;
    private Immobilie pImmobilie;
    private Immobilie pBewohnteImmobilie;
    private ImmobilienSelectfeld eSelektfeld;
    public int ImmobilieSel;
    public Label[] Texte = new Label[13];
    /// <summary>
    /// Holds the detail rows for the selected entry; SetLabels and SetTexte fill and position
    /// indexes 0 to 12.
    /// </summary>
    public Label[] TexteEigent = new Label[20];

    public iPadDialog_IKauf()
    { }

    /// <summary>
    /// Only the first call creates the instance, subscribes RePaint and builds the whole screen, so
    /// the handler is added once. Later calls reload state and texts only. The mit_ flags are
    /// cleared on every call.
    /// </summary>
    public static iPadDialog_IKauf GetInstance()
    {
        if (instance == null)
        {
            instance = new iPadDialog_IKauf();
            instance.GetCurrentImmobilie();
            instance.CheckInEvents();

            instance.SetSchirm();
        }
        else
        {
            instance.GetCurrentImmobilie();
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
    /// Loads the current player (currentPlayer is 1-based), the inhabited entry and the selected
    /// entry. A Wohnung value above 250 means no inhabited entry. Otherwise it indexes
    /// Immobilien_H.AlleImmobilien directly, so Wohnung 7 yields AlleImmobilien[7]. The selected
    /// entry comes from m_aktImmobilien on tab 0 and m_nichtImmobilien otherwise. An ImmobilieSel
    /// past the end gives null, which also covers an index left over from the other tab.
    /// </summary>
    private void GetCurrentImmobilie()
    {
        pNutzer = Game.nutzer[Game.currentPlayer - 1];
        if (pNutzer.privatLeben.Wohnung > 250)
        {
            pBewohnteImmobilie = null;   
        }
        else
        {
            pBewohnteImmobilie = Immobilien_H.AlleImmobilien[pNutzer.privatLeben.Wohnung];
        }
        if (ButtonSelektiert == 0)
        {
            
            if (pNutzer.nutzereigentum.m_aktImmobilien.Count > ImmobilieSel)
            {
                pImmobilie = pNutzer.nutzereigentum.m_aktImmobilien[ImmobilieSel];
            }
            else
            {
                pImmobilie = null;
            }
        }
        else
        {
            if (pNutzer.nutzereigentum.m_nichtImmobilien.Count > ImmobilieSel)
            {
                pImmobilie = pNutzer.nutzereigentum.m_nichtImmobilien[ImmobilieSel];
            }
            else
            {
                pImmobilie = null;
            }
        }
    }

    /// <summary>
    /// Runs every frame through SetSchirm. Missing labels are created, and style and position are
    /// reapplied each time. SetTexte runs afterwards and overrides some alignments and
    /// TextBewohnt's colour.
    /// </summary>
    public void SetLabels()
    {
        for (int i = 0; i < 13; i++)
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

        // Rect is a struct, so each m_Pos receives a copy, and shifting r1 and r2 moves only later
        // rows. Six summary rows are spaced 40 apart from Positions[16] and Positions[17].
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
        r1.yMin += 40;
        r1.yMax += 40;
        r2.yMin += 40;
        r2.yMax += 40;
        Texte[11].m_Pos = r1;
        Texte[12].m_Pos = r2;


        for (int i = 0; i < 13; i++)
        {
            if (TexteEigent[i] == null)
            {
                TexteEigent[i] = new Label();
            }
            TexteEigent[i].m_Fontgr = 18;
            TexteEigent[i].m_Farbe = Enums.Farbe.weiss;
            TexteEigent[i].m_Alligment = TextAnchor.MiddleLeft;
        }

        TexteEigent[0].m_Pos = iPadDialog.Positions[31];

        // Detail rows use a tighter 25 spacing. The loop steps by two so that each iteration
        // places one caption (odd index) and its value (even index): pairs 1/2 through 11/12 at
        // offsets 0 to 125.
        r1 = iPadDialog.Positions[32];
        r2 = iPadDialog.Positions[33];

        for (int i = 1; i < 13; i += 2)
        {
            TexteEigent[i].m_Pos = r1;
            TexteEigent[i + 1].m_Pos = r2;
            r1.yMin += 25;
            r1.yMax += 25;
            r2.yMin += 25;
            r2.yMax += 25;
        }

        if (TextBewohnt == null)
        {
            TextBewohnt = new Label();
        }
        TextBewohnt.m_Fontgr = 18;
        TextBewohnt.m_Farbe = Enums.Farbe.weiss;
        TextBewohnt.m_Alligment = TextAnchor.MiddleLeft;
        TextBewohnt.m_Pos = iPadDialog.Positions[29];
    }

    /// <summary>
    /// Called from Paint on every frame. This puts ButtonKauf back at Positions[27] each time, and
    /// PaintMainScreen then moves it for tab 1.
    /// </summary>
    public override void SetSchirm()
    {
        if (pNutzer == null)
        {
            GetCurrentImmobilie();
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
        // Tab buttons are spaced one button width plus 4 apart.
        UnterNaviHori.m_Abstand = (int)iPadDialog.Positions[13].width;
        UnterNaviHori.m_Abstand += 4;
        UnterNaviHori.m_Fontgr = 18;
        UnterNaviHori.StartB();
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
        ButtonKauf.m_Pos = iPadDialog.Positions[27];

        if (ButtonEinzug == null)
        {
            ButtonEinzug = new Button();
            ButtonEinzug.m_Typ = 25;
        }
        ButtonEinzug.m_Pos = iPadDialog.Positions[28];

        ConfigSelektfelder();
        SetTexte();
    }

    /// <summary>
    /// Copies the s_Bezeichnung of each entry of the current tab's list into the select field and
    /// passes the list to initImmobilien. Setting m_Wert to ImmobilieSel each frame keeps the field
    /// aligned with the dialog's stored index before PaintSync can change it.
    /// </summary>
    private void ConfigSelektfelder()
    {
        if (eSelektfeld == null)
        {
            eSelektfeld = new ImmobilienSelectfeld();
            eSelektfeld.m_Ebene = 1;
        }

        if (ButtonSelektiert == 1)
        {
            eSelektfeld.m_TextAnzahl = pNutzer.nutzereigentum.m_nichtImmobilien.Count;
            for (int i = 0; i < eSelektfeld.m_TextAnzahl; i++)
            {
                eSelektfeld.m_Text[i] = pNutzer.nutzereigentum.m_nichtImmobilien[i].s_Bezeichnung;
            }
            eSelektfeld.initImmobilien(pNutzer.nutzereigentum.m_nichtImmobilien);
        }
        else
        {
            eSelektfeld.m_TextAnzahl = pNutzer.nutzereigentum.m_aktImmobilien.Count;
            for (int i = 0; i < eSelektfeld.m_TextAnzahl; i++)
            {
                eSelektfeld.m_Text[i] = pNutzer.nutzereigentum.m_aktImmobilien[i].s_Bezeichnung;
            }
            eSelektfeld.initImmobilien(pNutzer.nutzereigentum.m_aktImmobilien);
        }

        eSelektfeld.ImmobilienRect = iPadDialog.Positions[18];
        eSelektfeld.linkerPfeil = iPadDialog.Positions[19];
        eSelektfeld.rechterPfeil = iPadDialog.Positions[20];
        
        eSelektfeld.m_Typ = 1;
        eSelektfeld.mit_Ueberschrift = false;

        eSelektfeld.m_Wert = ImmobilieSel;
    }

    private void SetTexte()
    {
        // Summary values are formatted with FormatGTZ and suffixed with a euro sign. Row 3 is the
        // count of m_aktImmobilien as plain text.
        Texte[0].m_Text = Sprache.Text(680) + "  ";
        Texte[0].m_Alligment = TextAnchor.MiddleLeft;

        Texte[1].m_Text = Sprache.Text2(19);
        Texte[1].m_Alligment = TextAnchor.MiddleLeft;
        Texte[2].m_Alligment = TextAnchor.MiddleRight;
        Texte[2].m_Text = pNutzer.GetKontoText();

        Texte[3].m_Text = Sprache.Text2(41);
        Texte[3].m_Alligment = TextAnchor.MiddleLeft;
        Texte[4].m_Alligment = TextAnchor.MiddleRight;
        Texte[4].m_Text = HF.FormatGTZ(pNutzer.nutzereigentum.getImmobilienWerte()) + " €";

        Texte[5].m_Text = Sprache.Text2(40);
        Texte[5].m_Alligment = TextAnchor.MiddleLeft;
        Texte[6].m_Alligment = TextAnchor.MiddleRight;
        Texte[6].m_Text = pNutzer.nutzereigentum.m_aktImmobilien.Count.ToString();

        Texte[7].m_Text = Sprache.Text2(39);
        Texte[7].m_Alligment = TextAnchor.MiddleLeft;
        Texte[8].m_Alligment = TextAnchor.MiddleRight;
        Texte[8].m_Text = HF.FormatGTZ(pNutzer.nutzereigentum.getImmobilienMiete(pNutzer)) + " €";

        Texte[9].m_Text = Sprache.Text2(13);
        Texte[9].m_Alligment = TextAnchor.MiddleLeft;
        Texte[10].m_Alligment = TextAnchor.MiddleRight;
        Texte[10].m_Text = HF.FormatGTZ(pNutzer.nutzereigentum.getImmobilienNebenkosten(pNutzer)) + " €";

        // Row 6 shows Immobilien_H.s_Mietkosten only when the player has no inhabited entry.
        // Otherwise both of its cells are blanked, so the row is drawn empty.
        if(pBewohnteImmobilie == null)
        {
            Texte[11].m_Text = Sprache.Text(1808);
            Texte[11].m_Alligment = TextAnchor.MiddleLeft;
            Texte[12].m_Alligment = TextAnchor.MiddleRight;
            Texte[12].m_Text = HF.FormatGTZ(Immobilien_H.s_Mietkosten) + " €";
        }
        else
        {
            Texte[11].m_Text = "";
            Texte[11].m_Alligment = TextAnchor.MiddleLeft;
            Texte[12].m_Alligment = TextAnchor.MiddleRight;
            Texte[12].m_Text = "";
        }


        if (pBewohnteImmobilie != null)
        {
            TextBewohnt.m_Text = Sprache.Text2(42) + ": " + pBewohnteImmobilie.s_Bezeichnung;
        }
        else
        {
            TextBewohnt.m_Text = Sprache.Text2(43);
        }
        // Set here, after SetLabels, so centred black text wins over the white left-aligned
        // defaults on every frame.
        TextBewohnt.m_Alligment = TextAnchor.MiddleCenter;
        TextBewohnt.m_Farbe = Enums.Farbe.schwarz;


        if(pImmobilie != null)
        {
            TexteEigent[0].m_Text = pImmobilie.s_Bezeichnung;
            TexteEigent[0].m_Alligment = TextAnchor.MiddleCenter;

            TexteEigent[1].m_Text = Sprache.Text2(11);
            TexteEigent[1].m_Alligment = TextAnchor.MiddleLeft;
            TexteEigent[2].m_Alligment = TextAnchor.MiddleRight;
            // The price is cast to uint before formatting.
            TexteEigent[2].m_Text = HF.FormatGTZ((uint) pImmobilie.s_Kaufpreis) + " €";

            TexteEigent[3].m_Text = Sprache.Text2(12);
            TexteEigent[3].m_Alligment = TextAnchor.MiddleLeft;
            TexteEigent[4].m_Alligment = TextAnchor.MiddleRight;
            TexteEigent[4].m_Text = HF.FormatGTZ(pImmobilie.m_Verkaufspreis) + " €";

            TexteEigent[5].m_Text = Sprache.Text(204);
            TexteEigent[5].m_Alligment = TextAnchor.MiddleLeft;
            TexteEigent[6].m_Alligment = TextAnchor.MiddleRight;
            TexteEigent[6].m_Text = pImmobilie.s_FameWert.ToString();

            
            TexteEigent[7].m_Text = Sprache.Text2(10);
            TexteEigent[7].m_Alligment = TextAnchor.MiddleLeft;
            TexteEigent[8].m_Alligment = TextAnchor.MiddleRight;
            TexteEigent[8].m_Text = pImmobilie.s_Glueck.ToString();


            TexteEigent[9].m_Text = Sprache.Text2(13);
            TexteEigent[9].m_Alligment = TextAnchor.MiddleLeft;
            TexteEigent[10].m_Alligment = TextAnchor.MiddleRight;
            TexteEigent[10].m_Text = HF.FormatGTZ(pImmobilie.s_MonatlicheKosten) + " €";


            TexteEigent[11].m_Text = Sprache.Text2(39);
            TexteEigent[11].m_Alligment = TextAnchor.MiddleLeft;
            TexteEigent[12].m_Alligment = TextAnchor.MiddleRight;
            TexteEigent[12].m_Text = HF.FormatGTZ(pImmobilie.s_MonatlicheEinnahmen) + " €";
        }
        else
        {
            TexteEigent[0].m_Text = Sprache.Text2(44);
            TexteEigent[0].m_Alligment = TextAnchor.MiddleCenter;
            for(int i = 1; i < 13; i++)
            {
                TexteEigent[i].m_Text = "";
            }
        }
        
        

        UnterNaviHori.button[0].m_Text = Sprache.Text2(34);
        UnterNaviHori.button[0].m_Ebene = 1;
        UnterNaviHori.button[1].m_Text = Sprache.Text2(35);
        UnterNaviHori.button[1].m_Ebene = 1;

        ButtonKauf.m_Ebene = 1;
        ButtonEinzug.m_Ebene = 1;
    }

    /// <summary>
    /// The Positions[116] texture is drawn after PaintMainScreen, so it lies above everything else
    /// on the screen. The method returns false every frame.
    /// </summary>
    public override bool Paint()
    {
        SetSchirm();
        
        GUI.DrawTexture(iPadDialog.Positions[25], guiToken.Boxen[3]);
        GUI.DrawTexture(iPadDialog.Positions[26], guiToken.Boxen[9]);

        for (int i = 0; i < 13; i++)
        {
            Texte[i].Paint();
        }


        PaintMainScreen(ButtonSelektiert);

        GUI.DrawTexture(iPadDialog.Positions[116], guiToken.Boxen[23]);

        return false;
    }

    /// <summary>
    /// True only when an entry is selected, the player has an inhabited entry (Wohnung at most 250)
    /// and its m_IDNummer equals Wohnung. For example, Wohnung 7 and ID 7 gives true, while Wohnung
    /// 254 gives false for any selection.
    /// </summary>
    public bool WohntInWohung()
    {
        if (pImmobilie == null)
        {
            return false;
        }
        if(pNutzer.privatLeben.Wohnung > 250)
        {
            return false;
        }
        if(pImmobilie.m_IDNummer == pNutzer.privatLeben.Wohnung)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// welcher is the active tab. A tab click, meaning an index of 0 or higher, updates
    /// ButtonSelektiert, goes through KlickEvent (where 0 and 1 match no case) and reloads the
    /// selection for the new list.
    /// </summary>
    public void PaintMainScreen(int welcher)
    {
        int bSel = UnterNaviHori.Paint();
        if (bSel >= 0)
        {
            ButtonSelektiert = bSel;
            KlickEvent(bSel);
            GetCurrentImmobilie();
        }
        if (welcher == 0)
        {
            // On tab 0 the button texts change only when an entry is selected. ButtonEinzug's text
            // depends on whether that entry is the inhabited one.
            if (pImmobilie != null)
            {
                ButtonKauf.m_Pos = iPadDialog.Positions[27];
                ButtonKauf.m_Text = Sprache.Text2(36);
                if (WohntInWohung())
                {
                    ButtonEinzug.m_Text = Sprache.Text2(38);
                }
                else
                {
                    ButtonEinzug.m_Text = Sprache.Text2(37);
                }
            }
        }
        else if (welcher == 1)
        {
            // On tab 1 the action button moves to Positions[35], and ButtonEinzug is neither
            // labelled nor painted on this tab.
            ButtonKauf.m_Pos = iPadDialog.Positions[35];
            ButtonKauf.m_Text = Sprache.Text2(35);

        }

        int vs = 0;
        int NewSel = eSelektfeld.PaintSync(ref vs);

        // The dialog adopts the field's m_Wert and reloads pImmobilie so the detail rows follow
        // navigation.
        if (NewSel != ImmobilieSel)
        {
            ImmobilieSel = eSelektfeld.m_Wert;
            GetCurrentImmobilie();
        }

        TexteEigent[0].Paint();
        if (pImmobilie != null)
        {
            for (int i = 1; i < 13; i++)
            {
                TexteEigent[i].Paint();
            }
        }

       

        // The action buttons appear only when the list has entries. On tab 1 the action button is
        // hidden while the current player's m_Konto is below s_Kaufpreis, so a balance of 500
        // against a price of 800 shows no button.
        if (eSelektfeld.m_TextAnzahl > 0)
        {
            bool blockiert = false;
            if(pImmobilie != null && welcher == 1 && Game.getcurrentPlayer().m_Konto < pImmobilie.s_Kaufpreis)
            {
                blockiert = true;
            }
            if (!blockiert)
                if (ButtonKauf.Paint())
            {
                // KlickEvent rebuilds the texts from the old fields. The following
                // GetCurrentImmobilie reloads the selection, and the next frame's SetSchirm shows
                // the changed lists.
                if (welcher == 0)
                {
                    KlickEvent(11);
                    GetCurrentImmobilie();
                }
                else
                {
                    KlickEvent(12);
                    GetCurrentImmobilie();
                }
            }

            // ButtonEinzug toggles residence on tab 0. If the player already lives in the selected
            // entry it sends case 14, otherwise case 13. The reload afterwards updates
            // pBewohnteImmobilie, which the picture and TextBewohnt read.
            if (welcher == 0)
            {
                if (ButtonEinzug.Paint())
                {
                    if (WohntInWohung())
                    {
                        KlickEvent(14);
                    }
                    else
                    {
                        KlickEvent(13);
                    }

                    GetCurrentImmobilie();
                }
            }
        }

        //Darstellung Wohnung
        if (pBewohnteImmobilie != null)
        {
            // Pictures are offset by one because slot 0 is the picture drawn when there is no
            // inhabited entry. For ID 4 the array needs a Length above 5 so that index 5 exists. A
            // null slot draws nothing.
            if(EigentumToken.instance.ImmobilienBilder.Length > pBewohnteImmobilie.m_IDNummer + 1)
            if (EigentumToken.instance.ImmobilienBilder[pBewohnteImmobilie.m_IDNummer + 1] != null)
            {
                GUI.DrawTexture(iPadDialog.Positions[30], EigentumToken.instance.ImmobilienBilder[pBewohnteImmobilie.m_IDNummer + 1]);
            }
        }
        else
        {
            GUI.DrawTexture(iPadDialog.Positions[30], EigentumToken.instance.ImmobilienBilder[0]);
        }
        TextBewohnt.Paint();
    }

    /// <summary>
    /// Case 8 resets currentPopSchirm to Keiner, updates visibility and fires event 0. Cases 11 and
    /// 12 call VerkaufImmobilie or KaufImmobilie on the selected entry. Case 13 sets Wohnung to the
    /// entry's ID. Case 14 writes 254, which is above 250, so later reads treat the player as
    /// having no inhabited entry. Cases 11 to 14 refresh the texts immediately, and any other value
    /// does nothing.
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
                pNutzer.nutzereigentum.VerkaufImmobilie(pImmobilie, pNutzer);
                SetTexte();
                break;
            case 12:
                pNutzer.nutzereigentum.KaufImmobilie(pImmobilie, pNutzer);
                SetTexte();
                break;
            case 13:
                pNutzer.privatLeben.Wohnung=pImmobilie.m_IDNummer;
                SetTexte();
                break;
            case 14:
                pNutzer.privatLeben.Wohnung = 254;
                SetTexte();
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
    /// Static so it can serve as the event delegate. It reaches the dialog only through
    /// GetInstance, which reloads the existing instance's state and texts.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
    #endregion
}
