/*
 * Shows the user's club and the next opponent side by side with their crests, short names and a
 * team comparison panel. Aufruf reads both clubs from the current player, prepares the comparison
 * and loads the crests. SetSchirm and SetTexte set the name labels from those clubs, and Paint
 * draws the crests, the comparison and the names. GetInstance keeps one shared dialog, subscribes
 * it to repaint events when first creating it, and re-runs the layout on each call.
 */
using UnityEngine;

public class VereinDialog_Eigene_Gegner : PopDialog
{
    private static VereinDialog_Eigene_Gegner instance;

    public int ButtonSelektiert;

    public int SelTabelle;

    public Label HeimText;

    public Label GastText;

    private Pokal pPokal;

    private Welt pWelt;

    private Verein pVerein;

    private Verein GegnerVerein;
    public Label keinEintrag;

    public Texture2D HeimW;
    public Texture2D GastW;

    private VorspielTeamVergleich vergl;

    /// <summary>
    /// Creates the comparison panel that Aufruf fills and Paint draws.
    /// </summary>
    public VereinDialog_Eigene_Gegner()
    {
        if (vergl == null)
        {
            vergl = new VorspielTeamVergleich();
        }
    }

    public void Nullstellen()
    {
        instance = null;
    }

    public static VereinDialog_Eigene_Gegner GetInstance()
    {
        if (instance == null)
        {
            instance = new VereinDialog_Eigene_Gegner();
            instance.CheckInEvents();
            instance.SetSchirm();
            instance.SetTexte();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }

        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false; instance.mitIconMenue = false;
        instance.mit_Logo = false;
        instance.pWelt = Main.instance.GetSpielewelt();
        return instance;
    }

    private void GetCurrentSpieltag()
    {
    }

    /// <summary>
    /// Loads both clubs from the current player and passes the same clubs, with VereinDialogPos
    /// entries 53 and 54, to the comparison. Until this runs, pVerein and GegnerVerein stay null,
    /// so SetSchirm and SetTexte leave the names unset and Paint skips both crests. Aufruf does not
    /// call SetTexte itself, so the names appear after the next GetInstance.
    /// </summary>
    public void Aufruf()
    {

        pVerein = Game.getcurrentPlayer().m_SpielVerein;
        GegnerVerein = Game.getcurrentPlayer().m_NutzerNextGegner.m_nextGegner;

        vergl.Aufruf(false, Game.getcurrentPlayer().m_SpielVerein, Game.getcurrentPlayer().m_NutzerNextGegner.m_nextGegner, PositionHolder.VereinDialogPos[53], PositionHolder.VereinDialogPos[54]);

        bool original = false;
        if (pVerein != null)
        {
            HeimW = Wappen_Token.GetVereinswappen(pVerein, ref original);
        }
        if (GegnerVerein != null)
        {
            GastW = Wappen_Token.GetVereinswappen(GegnerVerein, ref original);
        }
    }

    private void GetSpieltagsAnzeige()
    {
        if (pPokal != null)
        {
        }
    }

    private void GetCurrentSpieltagFreundschaft()
    {
        pWelt = Main.instance.GetSpielewelt();
    }

    public void PaintSelektfelder()
    {
    }

    public override void SetSchirm()
    {

        if (HeimText == null)
        {
            HeimText = new Label();
        }

        HeimText.m_Pos = PositionHolder.VereinDialogPos[57];
        HeimText.m_Alligment = TextAnchor.MiddleRight;
        HeimText.m_Farbe = Enums.Farbe.weiss;
        HeimText.m_Fontgr = 24;

        if (pVerein != null)
        {
            // SetTexte, called at the end of this method, overwrites this text with a limit of 20,
            // so the 20-limit name is the one shown.
            HeimText.m_Text = pVerein.GetNamenKurz(24);
        }

        if (GastText == null)
        {
            GastText = new Label();
        }

        GastText.m_Pos = PositionHolder.VereinDialogPos[58];
        GastText.m_Alligment = TextAnchor.MiddleLeft;
        GastText.m_Farbe = Enums.Farbe.weiss;
        GastText.m_Fontgr = 24;

        if (GegnerVerein != null)
        {
            GastText.m_Text = GegnerVerein.GetNamenKurz(24);
        }

        SetTexte();
    }

    private void SetTabelle()
    {
    }

    private void SetTexte()
    {
        if (pVerein != null)
        {
            HeimText.m_Text = pVerein.GetNamenKurz(20);
        }
        if (GegnerVerein != null)
        {
            GastText.m_Text = GegnerVerein.GetNamenKurz(20);
        }
    }

    /// <summary>
    /// Each crest is drawn only once Aufruf has loaded it; the comparison and both labels are drawn
    /// regardless. The method always returns false.
    /// </summary>
    public override bool Paint()
    {
        GUI.DrawTexture(PositionHolder.VereinDialogPos[7], guiToken.WimpelBoxen[3]);

        if (HeimW != null)
        {
            GUI.DrawTexture(PositionHolder.VereinDialogPos[55], HeimW);
        }
        if (GastW != null)
        {
            GUI.DrawTexture(PositionHolder.VereinDialogPos[56], GastW);
        }

        vergl.Paint();

        HeimText.Paint();
        GastText.Paint();


        return false;
    }

    /// <summary>
    /// Each listed case from 0 to 8 is empty, so a click index has no effect in this dialog.
    /// </summary>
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
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// Repaint handler: fetching the instance re-runs SetSchirm and SetTexte.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }

}
