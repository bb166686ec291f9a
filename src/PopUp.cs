/*
 * Draws a panel whose kind is chosen by m_Typ: a plain background, a loading panel with a heading
 * and a Ladebalken, or a debug panel that shows Deb.LastDebug in a scrolling label. The
 * constructor stores the rectangle and type, then calls SetPopUp, which builds only the widgets
 * that type needs. If m_Typ is later changed to 2 or 99, SetPopUp must be called again before
 * Paint.
 */
using UnityEngine.Timeline;
using UnityEngine;

public class PopUp 
{
    public Texture2D BG;
    Rect Pos;
    Label Ueberschrift;
    Label Text;
    ScrollLabel SLabel;

    public int m_Typ = 0;
    public GUI_Token guiToken;
    Ladebalken ladebalken;

    public PopUp( Rect dPos, int dTyp = 0)
    {
        Pos = dPos;
        m_Typ = dTyp;
        guiToken = GUI_Token.instance;
        SetPopUp();
    }

    public void SetPopUp()
    {
        if (guiToken == null) guiToken = GUI_Token.instance;
        BG = guiToken.Popup[2];
        Ueberschrift = new Label();
        Ueberschrift.m_Pos = new Rect(Pos.xMin, Pos.yMin, Pos.width, 50);
        Ueberschrift.m_Fontgr = 30;

        // Type 99 leaves a 10 percent margin on each side: for a 500-pixel-wide panel the label
        // starts 50 pixels in and is 400 wide, placed below the 50-pixel heading.
        switch (m_Typ)
        {
            case 2:
                Text = new Label();
                Text.m_Pos = new Rect(Pos.xMin, 50 +  Pos.yMin, Pos.width, Pos.height - 50);
                Text.m_Fontgr = 30;
                Ueberschrift.m_Fontgr = 30;
                Rect posBalken = SpeicherDialog.GetInstance().Positions[20];
                ladebalken  = new Ladebalken(posBalken);
                
                break;

            case 99:
                SLabel = new ScrollLabel();
                Ueberschrift.m_Fontgr = 20;
                SLabel.m_Pos = new Rect(Pos.xMin + Pos.width / 10, 50 + Pos.yMin, Pos.width - Pos.width / 5, Pos.height - 80);
                SLabel.m_Typ = 1;
                SLabel.m_Fontgr = 18;
                break;
            
        }
      
   }

   public  void Paint()
   {
        switch (m_Typ)
        {
            case 0:
            default:
                GUI.DrawTexture(Pos, BG); 
                break;


            case 2:
                // The heading text depends on whether LoadClass reports loading or another file
                // operation, and DrawLoading feeds LoadClass.Ladestand to the bar on each pass.
                if (LoadClass.status == LoadClass.DateiOperation.Laden)
                {
                    Ueberschrift.m_Text =  Sprache.Text(756);
                }
                else
                {
                    Ueberschrift.m_Text =  Sprache.Text(757);
                }
                DrawLoading();
                break;

            case 99:
                 DrawDebug();
                 break;

        }
    }

    void DrawDebug()
    {
        GUI.DrawTexture(Pos, BG);
        if( Ueberschrift.m_Text == "")
        {
            Ueberschrift.m_Text = "Debug";
        }
        SLabel.m_Text = Deb.LastDebug;
        SLabel.Paint();
        Ueberschrift.Paint();
    }

    void DrawLoading()
    {
        GUI.DrawTexture(Pos, BG);
        ladebalken.Stand = LoadClass.Ladestand;
        ladebalken.Paint();
        Ueberschrift.Paint();

    }
}
