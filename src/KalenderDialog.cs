/*
 * Shows a monthly calendar pop-up whose view the player switches with a two-entry selector.
 * GetInstance builds the shared instance once, loads its layout from a CSV file and then positions
 * the calendar, selector and OK button. Paint draws everything each frame and refills the calendar
 * whenever the selected view changes; in a tournament it forces view 1.
 */
using UnityEngine;

public class KalenderDialog : PopDialog
{
    public static KalenderDialog instance;
    private Texture2D Hintergrund;
    private MonatsKalender kalender;

    public Selectfeld KalenderSel;
    /// <summary>
    /// Starts empty; SetSchirm does nothing until LoadPositons has filled it, and it needs at least
    /// seven entries.
    /// </summary>
    public Rect[] Positions = new Rect[0];
    /// <summary>
    /// Selected calendar view, kept in step with KalenderSel.m_Wert and the calendar's m_Typ.
    /// </summary>
    public int KalenderArt;

    public KalenderDialog()
    {
        SwichtSchirmart(Schirmtyp.PopUP);
        mit_Portrait = false;
        mit_Logo = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
        if (KalenderSel == null)
        {
            KalenderSel = new Selectfeld();
            KalenderSel.m_Ebene = 1;
        }

        // Limits the selector to values 1 and 2, one step apart and wrapping around.
        KalenderSel.m_TextAnzahl = 2; //Spielermonatkalender ausblenden
        KalenderSel.m_MinWert = 1;
        KalenderSel.m_MaxWert = KalenderSel.m_TextAnzahl;
        KalenderSel.m_Intervall = 1;
        KalenderSel.m_Text[0] = Sprache.Text(1586);
        KalenderSel.m_Text[1] = Sprache.Text(1587);
        KalenderSel.m_Typ = 4;
        KalenderSel.m_Fontgr = 18;
        KalenderSel.mit_Ueberschrift = false;
        KalenderSel.m_Ueberrolllen = true;
        // At construction KalenderArt still holds its default 0, which is below the maximum, so
        // the selector starts at 0.
        if (KalenderArt < KalenderSel.m_MaxWert)
        {
            KalenderSel.m_Wert = KalenderArt;
        }
        else
        {
            KalenderSel.m_Wert = KalenderSel.m_MaxWert;
        }
    }

    /// <summary>
    /// Positions are loaded before the first SetSchirm, so the layout step never returns early
    /// here.
    /// </summary>
    public static KalenderDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new KalenderDialog();
            instance.kalender = new MonatsKalender(Main.instance.GetSpielewelt().weltKalender);
            instance.LoadPositons();
            instance.Hintergrund = GUI_Token.instance.Monatskalender[0];
            instance.kalender.m_Typ = instance.KalenderArt;
        }

        instance.SetSchirm();

        return instance;
    }

    public override void SetSchirm()
    {
        if (Positions.Length == 0)
        {
            return;
        }

        kalender.SetPosition(Positions[1], Positions[3], Positions[4], Positions[5]);
        KalenderSel.m_Pos = Positions[6];
        // Creates a new OK button on every call, so repeated GetInstance calls replace the earlier
        // one.
        OK_Button = new Button();
        OK_Button.m_Typ = 1;
        OK_Button.m_Text = Sprache.Text(175);
        OK_Button.m_Pos = Positions[2];
        OK_Button.m_Ebene = 1;
        SetTexte();
    }

    private void SetTexte()
    {
    }

    public override bool Paint()
    {
        PaintBG();
        PaintStretchBG();
        GUI_Token.PMatrix(true);
        GUI.DrawTexture(Positions[0], Hintergrund);
        PaintScreen();

        // In a tournament the selector isn't drawn and view 1 is forced; the calendar is refilled
        // only when the value changes, not on every frame.
        if (Game.IstTurnier())
        {
            if (KalenderSel.m_Wert != 1)
            {
                KalenderArt = 1;
                KalenderSel.m_Wert = KalenderArt;
                instance.kalender.m_Typ = KalenderArt;
                kalender.FuelleKalender();
            }
        }
        else
        {
            // Paint returns the selector value; a change copies it into KalenderArt and the
            // calendar type and refills the calendar once.
            if (KalenderSel.Paint() != KalenderArt)
            {
                KalenderArt = KalenderSel.m_Wert;
                instance.kalender.m_Typ = instance.KalenderArt;
                kalender.FuelleKalender();
            }
        }

        kalender.Paint();
        if (OK_Button.Paint())
        {
            KlickEvent(1);
        }

        return false;
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
                // Closes the pop-up and passes m_KlickEvent on as the event value, but unlike case
                // 2 it raises no Back event.
                case 1:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.Value = m_KlickEvent;
                break;
                case 2:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(EventManager.HintergrundEventTypes.Back);
                break;
                case 3:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.Value = m_KlickEvent;
                EventManager.CallEvent(EventManager.WeltzeitEvents.Start);
                break;
        }
    }

    public void LoadPositons()
    {
        // The layout file is read from a "welt" folder beside the application's data folder.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/MonatskalenderDialog.csv");
    }
}
