/*
 * Hosts the finance screen of the PC dialog as a lazily created singleton with a title label, a
 * four-tab horizontal menu and four sub-page singletons. Paint draws only the sub-page that
 * matches ButtonSelektiert. Choosing a tab, by a click or through outsideKlick, goes through
 * KlickEvent, which rebuilds that page with its SetSchirm before PaintMainScreen draws it. The
 * sub-page references are static and are filled only when this singleton is created.
 */
using UnityEngine;

public class PCDialog_Finanzen : PopDialog
{
    private static PCDialog_Finanzen instance; 

    public Label BoxU;

    public Button_Menue UnterNaviHori;
    public int ButtonSelektiert = 0;

    private static PCDialog_Finanzen_Aktien dAktien;
    private static PCDialog_Finanzen_Bilanz dBilanz;
    private static PCDialog_Finanzen_Kredit dKredit;
    private static PCDialog_Finanzen_Geldanlage dAnlage;

    /// <summary>
    /// Drops the singleton and forwards the reset to each sub-page that exists. The next
    /// GetInstance then builds a fresh instance and fetches the sub-pages again, replacing these
    /// static references.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        if (dAktien != null) dAktien.Nullstellen();
        if (dBilanz != null) dBilanz.Nullstellen();
        if (dKredit != null) dKredit.Nullstellen();
        if (dAnlage != null) dAnlage.Nullstellen();
    }

    /// <summary>
    /// Only the first call, or the first after Nullstellen, builds the screen and registers
    /// RePaint. Later calls just refresh the captions. The display flags are reset on every call.
    /// </summary>
    public static PCDialog_Finanzen GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Finanzen();
            // Each sub-page's GetInstance also builds that page's own screen.
            dAktien = PCDialog_Finanzen_Aktien.GetInstance();
            dBilanz = PCDialog_Finanzen_Bilanz.GetInstance();
            dKredit = PCDialog_Finanzen_Kredit.GetInstance();
            dAnlage = PCDialog_Finanzen_Geldanlage.GetInstance();

            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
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

    public override void SetSchirm()
    {
        if (BoxU == null)
        {
            BoxU = new Label();
        }
        // Controls are created once and reused, while their layout is reapplied on every call.
        BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 18;

        if (UnterNaviHori == null)
        {
            UnterNaviHori = new Button_Menue(4, false);
            UnterNaviHori.m_AnzahlButtons = 4;
        }
        UnterNaviHori.m_Startpos = PCDialog.GetInstance().Positions[5];
        UnterNaviHori.m_ButtonTyp = 25;
        UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // The step width is one tab width plus one, so the four tabs sit side by side with a gap
        // of one.
        UnterNaviHori.m_Abstand = (int)PCDialog.GetInstance().Positions[5].width;
        UnterNaviHori.m_Abstand += 1;
        UnterNaviHori.m_Fontgr = 18;
        UnterNaviHori.StartB();
        // A negative selection is raised to 0 so that a tab is always selected.
        if (UnterNaviHori.m_Sel < 0)
            UnterNaviHori.m_Sel = 0;
        UnterNaviHori.m_Selector = true;

        SetTexte();
    }

    void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(201);
        // Button order matches PaintMainScreen and KlickEvent: 0 Geldanlage, 1 Kredit, 2 Aktien, 3
        // Bilanz.
        UnterNaviHori.button[0].m_Text = Sprache.Text(1441);
        UnterNaviHori.button[0].m_Ebene = 1;
        UnterNaviHori.button[1].m_Text = Sprache.Text(1442);
        UnterNaviHori.button[1].m_Ebene = 1;
        UnterNaviHori.button[2].m_Text = Sprache.Text(1443);
        UnterNaviHori.button[2].m_Ebene = 1;
        UnterNaviHori.button[3].m_Text = Sprache.Text(1444);
        UnterNaviHori.button[3].m_Ebene = 1;
    }

    public override bool Paint()
    {
        BoxU.m_Pos = PCDialog.GetInstance().Positions[4];

        // The background depends on the tab. Tabs 0 and 1 share PCBoxen[12], tab 3 uses PCBoxen[6]
        // at another position, and tab 2 or any other value falls through to PCBoxen[2].
        switch (ButtonSelektiert)
        {
            case 0:
            case 1:
                GUI.DrawTexture(PCDialog.GetInstance().Positions[19], guiToken.PCBoxen[12]); //Screen gr
                break;
            case 3:
                GUI.DrawTexture(PCDialog.GetInstance().Positions[56], guiToken.PCBoxen[6]); //Screen gr
                break;
            default:
                GUI.DrawTexture(PCDialog.GetInstance().Positions[19], guiToken.PCBoxen[2]); //Screen gr
                break;
        }
        BoxU.Paint();

        // Navigation runs before the page is drawn, so a tab clicked in this frame shows its page
        // in the same frame.
        PaintNavi();  

        PaintMainScreen(ButtonSelektiert);

        return false;
    }

    public void PaintMainScreen(int welcher)
    {
        // Values outside 0–3 draw no page.
        switch (welcher)
        {
            case 0: dAnlage.Paint(); break;
            case 1: dKredit.Paint(); break;
            case 2: dAktien.Paint(); break;
            case 3: dBilanz.Paint(); break;
        }
    }

    public void PaintNavi()
    {
        // A negative return means there was no click; otherwise it is the index of the clicked
        // tab.
        int backval = UnterNaviHori.Paint();
        if (backval >= 0)
        {
            ButtonSelektiert = backval;
            KlickEvent(backval);
        }
    }

    /// <summary>
    /// Lets other code switch tabs. It also sets m_Sel so the menu selection matches, and it
    /// ignores negative values.
    /// </summary>
    public void outsideKlick(int welches)
    {
        if (welches >= 0)
        {
            UnterNaviHori.m_Sel = welches;
            ButtonSelektiert = welches;
            KlickEvent(welches);
        }
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            // Switching to Geldanlage or Kredit resets the provider menu to its first entry before
            // the page is rebuilt.
            case 0: 
                dAnlage.anlagenanbieterAuswahlMenue.m_Sel = 0;
                dAnlage.SetSchirm();
                break;
            case 1: 
                dKredit.kreditgeberAuswahlMenue.m_Sel = 0;
                dKredit.SetSchirm();
                break;
            case 2: dAktien.SetSchirm(); break;
            case 3: dBilanz.SetSchirm(); break;
            // This is not one of the four tabs. It clears the current pop screen and fires event 0
            // through EventManager.
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(0);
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

    /// <summary>
    /// Through GetInstance this refreshes the captions, or builds a new instance if Nullstellen has
    /// cleared it.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
