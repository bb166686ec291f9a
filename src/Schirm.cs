/*
 * Base class for game screens: it holds a background texture, the rectangle the screen covers and
 * a set of flags that decide which shared overlay elements are drawn. SwichtSchirmart loads a flag
 * preset for a screen type. PaintBG draws the background and, for office, casino and tournament
 * screens, rewrites the flags itself. PaintStretchBG draws text and overlay elements according to
 * those flags and the current level scene from LevelControll. Most drawing is handed to static
 * Main_Grafik methods, and both paint methods are virtual so subclasses can replace them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class Schirm   
{
    public Texture2D BG;
    private int Swidth;
    private int Sheight;
    /// <summary>
    /// Rectangle in screen pixels; it starts full-screen, can be moved by SetPos, and PaintBG
    /// resets it to full-screen whenever it draws a BGMenu background.
    /// </summary>
    public Rect SRect;
    /// <summary>
    /// Both fields copy the static instances when the object is built, so an existing screen does
    /// not see a later replacement of either instance.
    /// </summary>
    public GUI_Token guiToken;
    public Main_Grafik main;
   
    /// <summary>
    /// BG3D and PopUP get the same flag preset in SwichtSchirmart but differ in PaintBG, where a
    /// PopUP background is drawn inside SRect and the method returns at once.
    /// </summary>
    public enum Schirmtyp { BGMenu = 0 ,BG3D = 1 ,PopUP,};
    
    /// <summary>
    /// Overlay flags read by PaintBG and PaintStretchBG; SwichtSchirmart sets them as a group, and
    /// PaintBG may overwrite some of them while drawing.
    /// </summary>
    public bool mit_Logo=true;
    public bool mit_Portrait=false;
    public bool mit_Verein=false;
    public bool mit_HUD = false;    
    public bool mit_WeiterButton=false;
    public bool mit_QuickMenue = false;
    public bool mitIconMenue = false;
    public Schirmtyp Schirmart=Schirmtyp.BGMenu;

    public void SetPos(int x,int y,int width,int height)
    {
        Swidth = width;
        Sheight = height;
        SRect = new Rect(x, y,Swidth,Sheight);
    }

    public Schirm()
    {                       
        Swidth = Screen.width;
        Sheight = Screen.height;
        SRect = new Rect(0, 0, Swidth, Sheight);
        guiToken = GUI_Token.instance;
        main = Main_Grafik.instance;

        Schirmart = Schirmtyp.BGMenu;
    }
    public void SwichtSchirmart(Schirmtyp neu)
    {
        // Because of this early return, calling again with the current type does not restore flags
        // that PaintBG has changed since the last switch.
        if (neu == Schirmart) { return; }
 
        Schirmart = neu;
        switch (neu)
        {
            case Schirmtyp.BGMenu:
                mit_Logo = true;
                mit_Portrait = false;
                // In a tournament the menu preset also shows the club logo or flag.
                if (Game.IstTurnier())                
                {
                    mit_Verein = true;
                }
                else
                {
                    mit_Verein = false;
                }
                mit_HUD = false;
                mit_WeiterButton = false;
                mit_QuickMenue = false;
                mitIconMenue = false;
                // The menu preset sets the shared Main_Grafik.BlockObjekteMenue flag, and every
                // switch to 3D or popup clears it again.
                Main_Grafik.BlockObjekteMenue = true;
                break;
            case Schirmtyp.BG3D:
            case Schirmtyp.PopUP:
                mit_Logo = false;
                mit_Portrait = true;
                mit_HUD = true;
                mit_WeiterButton = true;
                mit_Verein = true;
                mit_QuickMenue = true;
                mitIconMenue = true;
                Main_Grafik.BlockObjekteMenue = false;
                break;
        }        
    }

    public virtual void PaintStretchBG()
    {
       // Nothing is painted here during the award scene.
       if (LevelControll.instance.CurrentScene== Enums.LevelScenes.Preisverleihung)
       {
           // Turnierende nichts zu paintern
           return;
       }
       // In the match engine only the continue-button text and the tutorial or guide are drawn,
       // and the method returns before any HUD, logo or menu.
       if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine)
       {  
           // Weiter Button in der Matchengine
            if (mit_WeiterButton)
            {
                Main_Grafik.PaintWeiterButtonText();
                // Tutorial steps 2 through 11 take priority over the guide; outside that range the
                // guide is shown only when TAnleitung is non-zero.
                if (Einstellungen.instance.TTutorial >= 2 && Einstellungen.instance.TTutorial <= 11)
                {
                    TutorialDialog.GetInstance().Paint();
                }
                else
                {
                    if (Einstellungen.instance.TAnleitung != 0)
                    {
                        if (Main_Grafik.PaintGoalinhio())
                        {
                            // A true result from PaintGoalinhio toggles the guide: topic 0 becomes
                            // 1 and any other topic becomes 0. The dialog is only drawn while the
                            // topic is above zero.
                            if (AnleitungsDialog.Topic == 0 == true)
                            {
                                AnleitungsDialog.SetTopic(1);
                            }
                            else
                            {
                                AnleitungsDialog.SetTopic(0);
                            }
                        }
                        if (AnleitungsDialog.Topic > 0)
                        {
                            AnleitungsDialog.GetInstance().Paint();
                        }
                    }
                }
            }
           return;
       }

       if (mit_HUD == true)
        {
            Main_Grafik.PaintHUDText();
            Main_Grafik.instance.LSpielername.Paint();
        }
        // The continue text is left out in the Torschau and Casino scenes.
        if (mit_WeiterButton == true && LevelControll.instance.CurrentScene != Enums.LevelScenes.Torschau && LevelControll.instance.CurrentScene != Enums.LevelScenes.Casino)
        {
            Main_Grafik.PaintWeiterButtonText();
        }
        // With more than one player, the swap button is offered in the office, changing-room,
        // living-room and garage scenes, but not while the office shows the Ailton area.
        if (Game.MitspielerAnzahl > 1 && mit_HUD == true)
        {
            if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero || LevelControll.instance.CurrentScene == Enums.LevelScenes.BueroStart ||
                LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide || LevelControll.instance.CurrentScene == Enums.LevelScenes.Wohnzimmer ||
                LevelControll.instance.CurrentScene == Enums.LevelScenes.Garage)
            {
                if (Grafik_Buero.currentBereich != Grafik_Buero.Schirme.Ailton)
                {
                    Main_Grafik.PaintWechselButton();
                }
            }

        }

        if (mit_Logo == true)
        {
            Main_Grafik.PaintLogo();
        }

        if (mit_Verein == true)
        {
            Main_Grafik.PaintVereinslogooderFahne();
        }

        if (mit_QuickMenue == true && LevelControll.instance.CurrentScene != Enums.LevelScenes.Casino)
        {
            Main_Grafik.PaintQuickMenue();
        }

        if (mitIconMenue == true)
        {
            Main_Grafik.PaintIconMenue();
        }
        

        // The smaller tournament logo appears only on the office game screen, outside the casino,
        // match and award scenes, and never on popups.
        if (Game.IstTurnier() == true && Main_Grafik.instance.currentSpielSchirm == Main_Grafik.SpielSchirme.Grafik_Buero &&
           LevelControll.instance.CurrentScene!= Enums.LevelScenes.Casino && LevelControll.instance.CurrentScene != Enums.LevelScenes.Spielengine &&
           Schirmart != Schirm.Schirmtyp.PopUP && LevelControll.instance.CurrentScene != Enums.LevelScenes.Preisverleihung)
        {
            Buero_Turnier.PaintLogokleiner();
        }
    }
    /// <summary>
    /// Moves Ausgang by the origin of SRect, converted from screen pixels into the native GUI
    /// resolution, and keeps its size. For example, with a native width twice the screen width, an
    /// SRect.xMin of 100 gives 200 plus Ausgang.xMin. Setting xMin and then xMax leaves the width
    /// equal to Ausgang.width.
    /// </summary>
    public Rect GetRelRect(Rect Ausgang)
    {
        Rect Ziel= new Rect();
        Ziel.xMin = (float)GUI_Token.native_width * SRect.xMin / (float)Screen.width;
        Ziel.xMin += Ausgang.xMin;
        Ziel.xMax = Ziel.xMin + Ausgang.width;
        Ziel.yMin = (float)GUI_Token.native_height * SRect.yMin / (float)Screen.height;
        Ziel.yMin += Ausgang.yMin;
        Ziel.yMax = Ziel.yMin + Ausgang.height;
        return Ziel;
    }
    public virtual void PaintBG()
    {      
        // A menu background always covers the whole screen, so any rectangle set by SetPos is
        // discarded here.
        if (BG != null && this.Schirmart == Schirmtyp.BGMenu)
        {
            Swidth = Screen.width;
            Sheight = Screen.height;
            SRect = new Rect(0, 0, Swidth, Sheight);
            // For Ailton, Casino or any tournament, the office game screen gets the HUD, portrait,
            // club and icon menu; the quick menu and continue button stay on only outside the
            // Ailton and Casino areas.
            if (Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Ailton || Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Casino || Game.IstTurnier()) // AI 
            {              
                if (Main_Grafik.instance.currentSpielSchirm == Main_Grafik.SpielSchirme.Grafik_Buero)
                {
                    mit_Logo = false;
                    mit_Portrait = true;
                    mit_WeiterButton = true;
                    if (Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Ailton)
                    {
                        mit_HUD = true;
                        mit_Portrait = true;
                        mit_Verein = true;
                        mit_QuickMenue = false;
                        mit_WeiterButton = false;
                    }
                    else
                    {
                        if (Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Casino)
                        {
                            mit_HUD = true;
                            mit_Portrait = true;
                            mit_Verein = true;
                            mit_QuickMenue = false;
                            mit_WeiterButton = false;
                        }
                        else
                        {
                            mit_HUD = true;
                            mit_Portrait = true;
                            mit_Verein = true;
                            mit_QuickMenue = true;
                        }
                    }                    
                    mitIconMenue = true;
                    // In the Casino area outside a tournament no texture is drawn here, and the
                    // method goes on to the button, portrait and HUD steps.
                    if (Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Ailton)
                    {
                        // The Ailton area uses the fifth texture from the GUI token's background
                        // list instead of BG.
                        GUI.DrawTexture(SRect, guiToken.BG[4]);
                    }
                    else if (Game.IstTurnier() == true)
                    {
                        // While graphics are loading or LoadClass.imFuellen is set, the screen's
                        // own BG is shown and the method stops before any button, portrait or HUD.
                        if (Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading || LoadClass.imFuellen == true)
                        {
                            GUI.DrawTexture(SRect, BG);
                            return;
                        }
                        else
                        {
                            // This writes Turnier into the shared office area; later frames still
                            // enter this branch through Game.IstTurnier().
                            Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Turnier;
                            Texture2D BGp=Urlaubsbilder_Token.instance.TurnierBG[0];
                            if (LevelControll.instance.CurrentScene!=Enums.LevelScenes.Spielengine && LevelControll.instance.CurrentScene != Enums.LevelScenes.Preisverleihung)
                            {
                                // The tournament file name WM1954 selects the second tournament
                                // background; every other file uses the first.
                                if (Turnier.m_Datei == "WM1954")
                                {
                                    BGp = Urlaubsbilder_Token.instance.TurnierBG[1];
                                }
                                GUI.DrawTexture(SRect, BGp);
                            }
                        }
                    }                    
                }
                else
                {
                    // Outside the office game screen the plain menu background is drawn with the
                    // logo, and no button, portrait or HUD follows.
                    mit_Logo = true;
                    GUI.DrawTexture(SRect, BG);
                    return;
                }
            }
            else
            {
                // The same applies to every other area when no tournament is running.
                mit_Logo = true;
                GUI.DrawTexture(SRect, BG);
                return;
            }            
        }
        else if (BG != null && this.Schirmart == Schirmtyp.PopUP)
        {
            GUI.DrawTexture(SRect, BG);
            return;
        }
        // This point is reached when BG is null, when the type is BG3D, or when the office branch
        // above did not return; the award scene gets nothing more.
        if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung)
        {
            return;
        }
        if (mit_WeiterButton == true && LevelControll.instance.CurrentScene != Enums.LevelScenes.Torschau && LevelControll.instance.CurrentScene != Enums.LevelScenes.Casino)
        {
            Main_Grafik.PaintWeiterButton();
        }
        // In the match engine the continue button is drawn, but the portrait and HUD are not.
        if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine)
        {
            return;
        }
        if (mit_Portrait == true)
        {
            Main_Grafik.PaintPortrait();
        }
        if (mit_HUD == true)
        {
            Main_Grafik.PaintHUD();
        }   

    }
}
