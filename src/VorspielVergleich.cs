/*
 * Shows a pre-match comparison page as one shared dialog instance. GetInstance creates it on first
 * use, hooks the static RePaint onto EventManager.RePaint and lays out the headline; later calls
 * only refresh the headline text. Aufruf passes the current match data from VorspielDialog to the
 * contained VorspielTeamVergleich, and Paint draws that comparison and then the headline.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VorspielVergleich : PopDialog
{
    /// <summary>
    /// The comparison component exists from construction, so Aufruf and Paint can use it before
    /// SetSchirm has run.
    /// </summary>
    public VorspielVergleich()
    {
        teamVergleich = new VorspielTeamVergleich();
    }

    public void Nullstellen()
    {
        // This only drops the shared reference, so the next GetInstance call, including one made
        // by RePaint, builds and sets up a new instance.
        VorspielVergleich.instance = null;
    }

    public void Aufruf()
    {
        // Reads the match flag, both clubs and two layout rectangles from VorspielDialog, so
        // VorspielDialog.instance must exist and its Positions table must be loaded first.
        teamVergleich.Aufruf(VorspielDialog.instance.Nationalspiel, VorspielDialog.instance.HeimVerein, VorspielDialog.instance.AuswVerein, VorspielDialog.Positions[48], VorspielDialog.Positions[47]);
    }

    public static VorspielVergleich GetInstance()
    {
        if (VorspielVergleich.instance == null)
        {
            VorspielVergleich.instance = new VorspielVergleich();
            VorspielVergleich.instance.CheckInEvents();
            VorspielVergleich.instance.SetSchirm();
        }
        else
        {
            VorspielVergleich.instance.SetTexte();
        }
        // These flags are reset on every call, for a new or a reused instance, so each caller gets
        // the dialog without portrait, HUD, continue button, club, quick menu, icon menu or logo.
        VorspielVergleich.instance.mit_Portrait = false;
        VorspielVergleich.instance.mit_HUD = false;
        VorspielVergleich.instance.mit_WeiterButton = false;
        VorspielVergleich.instance.mit_Verein = false;
        VorspielVergleich.instance.mit_QuickMenue = false;
        VorspielVergleich.instance.mitIconMenue = false;
        VorspielVergleich.instance.mit_Logo = false;
        return VorspielVergleich.instance;
    }

    public override void SetSchirm()
    {
        if (this.Headline == null)
        {
            this.Headline = new Label();
        }
        this.Headline.m_Fontgr = 28;
        this.Headline.m_Farbe = Enums.Farbe.schwarz;
        this.Headline.m_Pos = VorspielDialog.Positions[4];
        this.Headline.m_Alligment = TextAnchor.MiddleCenter;
        this.SetTexte();
    }

    private void SetTexte()
    {
        // Text 668 is looked up in the current language on each call, so a language change shows
        // up on the next GetInstance.
        this.Headline.m_Text = Sprache.Text(668);
        this.Headline.m_Text = this.Headline.m_Text.ToUpper();
    }

    public override bool Paint()
    {
        this.PaintMainScreen();
        return false;
    }

    public void PaintMainScreen()
    {
        this.teamVergleich.Paint();
        this.Headline.Paint();
        this.PaintInfoSchirm();
    }

    private void PaintInfoSchirm()
    {
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(VorspielVergleich.RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(VorspielVergleich.RePaint);
    }

    public static void RePaint()
    {
        // Handles a repaint event by calling GetInstance, whose branch for an existing instance
        // re-applies the headline text.
        VorspielVergleich.GetInstance();
    }

    private static VorspielVergleich instance;
    private Label Headline;
    private VorspielTeamVergleich teamVergleich;
}
