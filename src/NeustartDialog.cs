/*
 * Builds and paints a singleton popup with a title label, a body label, a centre texture and two
 * buttons, and sends button clicks on as EventManager events. GetInstance creates the instance
 * once and subscribes it to EventManager.RePaint. It then reruns SetSchirm on every call, so the
 * rects and button texts are rebuilt each time from SpeicherDialog's Positions array. Paint draws
 * backgrounds, labels, the texture and the buttons on each GUI pass. A click closes the popup by
 * setting currentPopSchirm to Keiner before it raises its event.
 */
using UnityEngine;
using Enums;

public class NeustartDialog : PopDialog
{
    private static NeustartDialog instance;

    public static Rect MittelPos;


    /// <summary>
    /// The constructor fixes the screen type and creates both labels with their texts and colours.
    /// SetSchirm later reapplies colour, font size and position, so only the label texts set here
    /// stay as they are.
    /// </summary>
    public NeustartDialog()
    {
        //variableStellen
        mit_Portrait = false;
        mit_Logo = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
        //Texte
        SwichtSchirmart(Schirmtyp.PopUP);
        m_Titel = new Label();
        m_Titel.m_Text = Sprache.Text(567);
        m_Titel.m_Farbe = Farbe.schwarz;
        m_Text = new Label();
        m_Text.m_Farbe = Farbe.weiss;
        m_Text.m_Text = Sprache.Text(568);
        //variableAendern
        mit_Portrait = false;
        mit_Logo = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
    }

    public static NeustartDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new NeustartDialog();
            // Subscription happens only here, once per new instance, so later GetInstance calls do
            // not add the RePaint handler again.
            instance.CheckInEvents();
        }
        // Runs on every call and creates fresh Button objects each time, so no button state
        // carries over from one call to the next.
        instance.SetSchirm();
        return instance;
    }

    public override void SetSchirm()
    {
        BG = guiToken.Popup[2];

        Abr_Button = new Button();
        OK_Button = new Button();
        OK_Button.m_Typ = 14;
        Abr_Button.m_Typ = 16;
        Abr_Button.m_Ebene = 1;
        OK_Button.m_Ebene = 1;
        Abr_Button.m_Text = Sprache.Text(370);
        OK_Button.m_Text = Sprache.Text(175);

        // These rects come from SpeicherDialog's layout, so calling its GetInstance may create
        // that dialog first. Indices 7, 1, 10, 2 and 11 must exist in its Positions array.
        OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[7];
        Abr_Button.m_Pos = SpeicherDialog.GetInstance().Positions[1];

        m_Titel.m_Farbe = Farbe.schwarz;
        m_Titel.m_Fontgr = 28;
        m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];

        m_Text.m_Fontgr = 22;
        m_Text.m_Farbe = Farbe.weiss;
        m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
        m_Text.m_Alligment = TextAnchor.UpperLeft;

        // MittelPos is static and is only set here, so Paint needs at least one GetInstance call
        // before it is first drawn.
        MittelPos = SpeicherDialog.GetInstance().Positions[11];
    }

    public override bool Paint()
    {
        PaintBG();
        PaintStretchBG();
        GUI_Token.PMatrix();
        PaintScreen();

        m_Titel.Paint();
        m_Text.Paint();

        GUI.DrawTexture(MittelPos, GUI_Token.instance.BGSeite[13]);

        // Button.Paint returns true when the button is clicked during this GUI pass. The first
        // button raises 1 and the second raises 2.
        if (OK_Button.Paint())
        {
            KlickEvent(1);
        }
        if (Abr_Button.Paint())
        {
            KlickEvent(2);
        }
        return false;
    }
    public override void KlickEvent(int welches)
    {
        // Every branch first sets currentPopSchirm to Keiner. Case 1 deactivates level objects and
        // passes m_KlickEvent through EventManager.Value before raising event 3. Case 2 raises
        // event 0 without setting Value.
        switch (welches)
        {
            case 3:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.Value = m_KlickEvent;
                EventManager.CallEvent(2);
                break;
            case 1:
                LevelLoaded.DeaktiviereObjekte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.Value = m_KlickEvent;
                EventManager.CallEvent(3);
                break;
            case 2:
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
    /// <summary>
    /// Static handler for EventManager.RePaint; it rebuilds layout and texts through GetInstance
    /// whenever RePaint fires.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
    //Events-----------------------
}
