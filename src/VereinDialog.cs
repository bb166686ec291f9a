/*
 * Shows the club popup: a background box, the crest of the user's club and an exit button, with
 * the content drawn by the shared VereinDialog_Eigene tab container. GetInstance creates the
 * singleton on first use and refreshes its container reference on every call. Closing resets the
 * container's tab and menu selection, switches the camera mode and then clears the active popup.
 */
using UnityEngine;

public class VereinDialog : PopDialog
{
    private static VereinDialog instance;


    public Button ExitButton;

    public VereinDialog_Eigene dEigene;

    /// <summary>
    /// Drops this singleton and the container's, so the next GetInstance builds both anew.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        if (dEigene != null)
            dEigene.Nullstellen();
    }
    public static VereinDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new VereinDialog();
            instance.dEigene = VereinDialog_Eigene.GetInstance();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.dEigene = VereinDialog_Eigene.GetInstance();
        }
        instance.mit_Portrait = false;
        instance.mit_HUD = instance.mit_WeiterButton = instance.mit_Verein = instance.mit_QuickMenue = instance.mitIconMenue = instance.mit_Logo = false;

        return instance;
    }
    public override void SetSchirm()
    {
        BG = guiToken.WimpelBoxen[2];

        InitButtons();

        // Resets the container to tab 0 whenever the layout is rebuilt; on first creation dEigene
        // is already assigned, so this runs then as well.
        if (instance != null && dEigene != null)
            instance.dEigene.ButtonSelektiert = 0;

        SetPos((int)PositionHolder.VereinDialogPos[0].xMin, (int)PositionHolder.VereinDialogPos[0].yMin, (int)PositionHolder.VereinDialogPos[0].xMax, (int)PositionHolder.VereinDialogPos[0].yMax);

        SetTexte();
    }

    private void InitButtons()
    {
        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 55;
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = PositionHolder.VereinDialogPos[2];


    }

    private void SetTexte()
    {

    }
    public override bool Paint()
    {
        GUI_Token.PMatrix(true);
        PaintStretchBG();
        PaintScreen();
        PaintMainScreen();
        // The exit button uses id 8; Paint always returns false.
        if (ExitButton.Paint())
            KlickEvent(8);
        return false;
    }

    public void PaintMainScreen()
    {
        dEigene.Paint();
    }

    public override void PaintStretchBG()
    {
        GUI.DrawTexture(PositionHolder.VereinDialogPos[0], BG);
        PaintVereinslogo();
        
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 8:
                dEigene.ButtonSelektiert = 0;
                dEigene.UnterNaviHori.m_Sel = 0;
                // The camera mode change is skipped when the scene has no main camera.
                if (Camera.main != null)
                {
                    Camera.main.GetComponent<RotateMoveCamera>().SetCamMode(5);
                }

                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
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

    public static void RePaint()
    {
        GetInstance();
    }

    public void PaintVereinslogo()
    {
        Nutzer currentNutzer = Game.getNutzer();
        Rect darstellungsrect = PositionHolder.VereinDialogPos[6];
        bool flagge = false;
        // Crest of the user's club; nothing is drawn when no texture is returned.
        Texture2D tex = Wappen_Token.GetVereinswappen(currentNutzer.m_SpielVerein, ref flagge);
        Rect posi = darstellungsrect;

        if (tex != null)
        {
            GUI.DrawTexture(posi, tex);
        }
    }



}
