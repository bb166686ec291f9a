/*
 * Shows a sub-dialog inside PCDialog with a heading label, a horizontal sub-navigation and one of
 * several sub-views, painting only the selected one. Its rects come from PCDialog's Positions[3]
 * to Positions[5] and are read again on each SetSchirm and Paint. When Game.IstTurnier() is true
 * the navigation has two buttons, mapped to dWerte and dTor. Otherwise five buttons map to
 * dTabelle, dSpieltag, dPokal, dWerte and dTor. A navigation click stores the index in
 * ButtonSelektiert and runs the matching sub-view's setup through KlickEvent.
 */
using UnityEngine;

public class PCDialog_Eigene : PopDialog
{
    private static PCDialog_Eigene instance;

    public Label BoxU;
    public Button_Menue UnterNaviHori;

    public int ButtonSelektiert;
    
    /// <summary>
    /// The sub-view fields are static and shared. They are assigned only when a new instance is
    /// created, so after Nullstellen the next GetInstance assigns them again.
    /// </summary>
    private static PCDialog_Eigene_Tabelle dTabelle;
    private static PCDialog_Eigene_Torjaeger dTor;
    private static PCDialog_Eigene_Spieltage dSpieltag;
    private static PCDialog_Eigene_Pokal dPokal;
    private static PCDialog_Eigene_Werte dWerte;

    public PCDialog_Eigene()
    { }

    public void Nullstellen()
    {
        instance = null;
        if (dTabelle != null) { dTabelle.Nullstellen(); }
        if (dSpieltag != null) { dSpieltag.Nullstellen(); }
        if (dTor != null) { dTor.Nullstellen(); }
        if (dPokal != null) { dPokal.Nullstellen(); }
        if (dWerte != null) { dWerte.Nullstellen(); }
    }
    /// <summary>
    /// A new instance runs the full SetSchirm. An existing one runs SetSchirm again, for
    /// example after a language or mode change.
    /// </summary>
    public static PCDialog_Eigene GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Eigene();
            dTabelle = PCDialog_Eigene_Tabelle.GetInstance();
            dTor = PCDialog_Eigene_Torjaeger.GetInstance();
            dSpieltag = PCDialog_Eigene_Spieltage.GetInstance();
            dPokal = PCDialog_Eigene_Pokal.GetInstance();
            dWerte = PCDialog_Eigene_Werte.GetInstance();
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
    
    public void Aufruf()
    {
        // Uses the static instance, so GetInstance must have run first.
        instance.SetSchirm();
        instance.SetTexte();
    }

    public override void SetSchirm()
    {
        //BoxU
        if (BoxU == null)
        {
            BoxU = new Label();
        }
        // While PCDialog's own first GetInstance is running, its instance already exists, so this
        // call returns without recursion. Its Positions are still empty rects until PCDialog's
        // SetSchirm loads them.
        BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 18;
        
        //UnterNaviHori

        if (UnterNaviHori == null)
        {
            // Created once, so m_Sel survives repeated SetSchirm calls.
            UnterNaviHori = new Button_Menue(5);//PCMenu 
            UnterNaviHori.m_AnzahlButtons = 5;//PCMenu 
        }
        // ReSet runs on every call so the button count follows the current mode: 2 when
        // Game.IstTurnier() is true, 5 otherwise.
        if (Game.IstTurnier())
        {
            UnterNaviHori.m_AnzahlButtons = 2;
            UnterNaviHori.ReSet(2);
        }
        else
        {
            UnterNaviHori.m_AnzahlButtons = 5;
            UnterNaviHori.ReSet(5);
        }

        UnterNaviHori.m_Startpos = PCDialog.GetInstance().Positions[5];
        UnterNaviHori.m_ButtonTyp = 25;
        UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // Spacing is the rect width plus 1; a width of 120 places buttons 121 apart, leaving a
        // one-pixel gap.
        UnterNaviHori.m_Abstand = (int)PCDialog.GetInstance().Positions[5].width + 1;
        UnterNaviHori.m_Fontgr = 18;
        UnterNaviHori.StartB();
        // A negative m_Sel means nothing is selected yet, so the first button becomes the default.
        if (UnterNaviHori.m_Sel < 0)
        {
            UnterNaviHori.m_Sel = 0;
        }
        UnterNaviHori.m_Selector = true;
        SetTexte();
    }
    private void SetTexte()
    {
        if (Game.IstTurnier())
        {
            // The heading shows the name of Turnier.m_Pokal, and the two buttons get the texts for
            // the values and scorers views.
            BoxU.m_Text = Turnier.m_Pokal.m_Name;
            UnterNaviHori.button[0].m_Text = Sprache.Text(498);
            UnterNaviHori.button[0].m_Ebene = 1;
            UnterNaviHori.button[1].m_Text = Sprache.Text(742);
            UnterNaviHori.button[1].m_Ebene = 1;
        }
        else
        {
            BoxU.m_Text = Sprache.Text(1371);//"Eigene";
            UnterNaviHori.button[0].m_Text = Sprache.Text(1092);
            UnterNaviHori.button[0].m_Ebene = 1;
            UnterNaviHori.button[1].m_Text = Sprache.Text(1097);
            UnterNaviHori.button[1].m_Ebene = 1;
            UnterNaviHori.button[2].m_Text = Sprache.Text(1370) + "  ";
            UnterNaviHori.button[2].m_Ebene = 1;
            UnterNaviHori.button[3].m_Text = Sprache.Text(498);
            UnterNaviHori.button[3].m_Ebene = 1;
            UnterNaviHori.button[4].m_Text = Sprache.Text(742);
            UnterNaviHori.button[4].m_Ebene = 1;
        }
    }
    public override bool Paint()
    {
        // Reassigned on every pass so the heading follows PCDialog's reloaded rects.
        BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        GUI.DrawTexture(PCDialog.GetInstance().Positions[3], guiToken.PCBoxen[1]);

        BoxU.Paint();

        PaintNavi();

        PaintMainScreen(ButtonSelektiert);
        return false;
    }
    public void PaintMainScreen(int welcher)
    {
        if (Game.IstTurnier())
        {
            // With two buttons only indices 0 and 1 occur. They paint dWerte and dTor, the same
            // views as indices 3 and 4 in the five-button mode.
            switch (welcher)
            {
                case 0:
                    dWerte.Paint();
                    break;
                case 1:
                    dTor.Paint();
                    break;
            }
        }
        else
        {
            switch (welcher)
            {
                case 0:
                    dTabelle.Paint();
                    break;
                case 1:
                    dSpieltag.Paint();
                    break;
                case 2:
                    dPokal.Paint();
                    break;
                case 3:
                    dWerte.Paint();
                    break;
                case 4:
                    dTor.Paint();
                    break;
            }
        }
    }
    public void PaintNavi()
    {
        // Returns the clicked index, or a negative value when no button was clicked in this pass.
        int back = UnterNaviHori.Paint();
        if (back >= 0)
        {
            ButtonSelektiert = back;
            // Tournament clicks are offset by 3, so index 0 goes to event 3 (values setup)
            // and index 1 to event 4 (top scorers setup).
            if (Game.IstTurnier())
            {
                KlickEvent(back + 3);
            }
            else
            {
                KlickEvent(back);
            }
        }
        // If switching modes leaves ButtonSelektiert above the current button count, it falls
        // back to the first button.
        if (ButtonSelektiert >= UnterNaviHori.m_AnzahlButtons)
        {
            ButtonSelektiert = 0;
        }
        Rect NaviTransRect = UnterNaviHori.button[ButtonSelektiert].m_Pos;
    }
    public override void KlickEvent(int welches)
    {
        // Cases 0 to 4 prepare the matching sub-view. Case 2 calls dPokal.Aufruf before its
        // SetSchirm, and case 3 passes false to dWerte.SetSchirm. Case 8 closes the popup and
        // raises event 0, while 5 to 7 do nothing.
        switch (welches)
        {
            //Naviswitches
            case 0:
                dTabelle.SetSchirm();
                break;
            case 1:
                dSpieltag.SetSchirm();
                break;
            case 2:
                dPokal.Aufruf();
                dPokal.SetSchirm();
                break;
            case 3:
                dWerte.SetSchirm(false);
                break;
            case 4:
                dTor.SetSchirm();
                break;

            case 5:
                break;
            case 6:

                break;

            case 7:
                break;
                
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(0);
                break;
            
        }
    }
    //Events-----------------------
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }
    public static void RePaint()
    {
    }
    //Events-----------------------
}
