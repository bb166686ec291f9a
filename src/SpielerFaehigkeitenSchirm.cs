/*
 * Runs the screen where the current player sets playing positions and distributes training values
 * across sliders. GetInstance builds it once via SetSchirm, which creates the controls and loads
 * the values of Game.nutzer[Game.currentPlayer - 1]. SetSchirm also registers all 16 sliders with
 * a SliderSteuerung that manages the distribution and slider texts. Paint draws everything each
 * GUI pass and routes button clicks to KlickEvent. SetSpielerWert writes sliders and select fields
 * back to the player before either navigation. PrevPlayer and NextPlayer switch players and
 * rebuild the screen.
 */
using UnityEngine;

public class SpielerFaehigkeitenSchirm : Schirm
{

    private static SpielerFaehigkeitenSchirm instance;
    /// <summary>
    /// Not assigned in this class, so it must be set before PrevPlayer or NextPlayer is called.
    /// </summary>
    public Bildbutton_Menue bbmenue;
    private Grafik_Start grafik;

    Button[] Buttons = new Button[5];
    /// <summary>
    /// sFeld[0] picks the main position from 4 entries. sFeld[1] picks the secondary position from
    /// 5 entries, where entry 0 means none.
    /// </summary>
    Selectfeld[]  sFeld = new Selectfeld[2];
    Label[] lab = new Label[4];
    /// <summary>
    /// Sliders 0 to 14 hold training values by TrainingsWertTyp index. Slider 15 is a separate,
    /// differently typed slider sized from the distribution total.
    /// </summary>
    private Slider[] fslider = new Slider[16];
    SliderSteuerung sSteuer;



    /// <summary>
    /// Lazily creates the single instance and runs SetSchirm before the first return.
    /// </summary>
    public static SpielerFaehigkeitenSchirm GetInstance()
    {
        if(instance == null)
        {
            instance = new SpielerFaehigkeitenSchirm();
            instance.SetSchirm();
        }

        return instance;
    }

    /// <summary>
    /// Rebuilds all controls and loads the current player's values. PrevPlayer and NextPlayer call
    /// it again after changing Game.currentPlayer.
    /// </summary>
    public void SetSchirm()
    {
        if (guiToken == null)
        {
            guiToken = GUI_Token.instance;
        }
        if (grafik == null)
        {
            grafik = Grafik_Start.GetInstance();
        }
        BG = guiToken.BG[1];


        Buttons[0] = new Button();
        Buttons[0].m_Pos = Grafik_Start.instance.Positions[27];
        Buttons[0].m_Typ = 5;

        Buttons[1] = new Button();
        Buttons[1].m_Pos = Grafik_Start.instance.Positions[28];
        Buttons[1].m_Typ = 4;

        Buttons[2] = new Button();
        Buttons[2].m_Pos = Grafik_Start.instance.Positions[24];
        Buttons[2].m_Typ = 3;

        lab[0] = new Label();
        lab[0].m_Pos = Grafik_Start.instance.Positions[23];
        lab[0].m_Fontgr = 30;

        lab[1] = new Label();
        lab[1].m_Pos = Grafik_Start.instance.Positions[29];
        // yMax has to be taken from the original yMin before yMin moves up 35. This gives a strip
        // just above the select field at Positions[29].
        lab[1].m_Pos.yMax = lab[1].m_Pos.yMin - 1;
        lab[1].m_Pos.yMin = lab[1].m_Pos.yMin - 35;
        lab[1].m_Fontgr = 24;
        lab[1].m_Farbe = Enums.Farbe.grau;

        lab[2] = new Label();
        lab[2].m_Pos = Grafik_Start.instance.Positions[30];
        lab[2].m_Pos.yMax = lab[2].m_Pos.yMin-1;
        lab[2].m_Pos.yMin = lab[2].m_Pos.yMin - 35;
        lab[2].m_Fontgr = 24;
        lab[2].m_Farbe = Enums.Farbe.grau;

        lab[3] = new Label();
        lab[3].m_Pos = Grafik_Start.instance.Positions[36];
        lab[3].m_Fontgr = 34;
        lab[3].m_FontStyle = FontStyle.Bold;
        lab[3].m_Farbe = Enums.Farbe.blau;
        lab[3].m_Alligment = TextAnchor.MiddleLeft;


        sFeld[0] = new Selectfeld();
        sFeld[0].m_Pos = Grafik_Start.instance.Positions[29];
        sFeld[0].m_Typ = 1;
        sFeld[0].m_TextAnzahl = 4;

        sFeld[1] = new Selectfeld();
        sFeld[1].m_Pos = Grafik_Start.instance.Positions[30];
        sFeld[1].m_Typ = 1;
        sFeld[1].m_TextAnzahl = 5;

        sFeld[0].m_Wert = 8 - Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_HauptPosition;
        sFeld[1].m_Wert = 9 - Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition;


        fslider[0] = new Slider();

        fslider[0].SetPos(Grafik_Start.instance.Positions[47],false);

        Rect pos;

        // Sliders 1 to 10 sit 70 * k below Positions[47], so fslider[10] is 700 units lower.
        // Sliders 11 to 15 restart at Positions[48].
        pos = Grafik_Start.instance.Positions[47];
        int abstand = 70;
        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[1] = new Slider();
        fslider[1].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[2] = new Slider();
        fslider[2].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[3] = new Slider();
        fslider[3].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[4] = new Slider();
        fslider[4].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[5] = new Slider();
        fslider[5].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[6] = new Slider();
        fslider[6].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[7] = new Slider();
        fslider[7].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[8] = new Slider();
        fslider[8].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[9] = new Slider();
        fslider[9].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[10] = new Slider();
        fslider[10].SetPos(pos, false);


        pos = Grafik_Start.instance.Positions[48];

        fslider[11] = new Slider();
        fslider[11].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[12] = new Slider();
        fslider[12].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[13] = new Slider();
        fslider[13].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[14] = new Slider();
        fslider[14].SetPos(pos, false);

        pos.yMin += abstand;
        pos.yMax += abstand;

        fslider[15] = new Slider();
        fslider[15].SetPos(pos, false);
        fslider[15].Leiste.m_Typ = 1;
        fslider[15].m_Typ = 1;

        sSteuer = new SliderSteuerung();
        sSteuer.StartSliderList();

        // The range of slider 15 is set from zuVerteilen after StartSliderList has run on the
        // controller.
        fslider[15].Leiste.m_MaxWert = sSteuer.zuVerteilen;
        fslider[15].Leiste.m_CurrentMax = sSteuer.zuVerteilen;

        // All 16 sliders are registered so the controller can update texts and randomise them
        // together.
        for (int i = 0; i < 16; i++)
        {
            sSteuer.AddSliderList(fslider[i]);
        }

        sSteuer.SetSliderText();

        // Only the first 15 sliders are loaded from the player, and slider 15 is left to the
        // controller.
        for (int i = 0; i < 15; ++i)
        {
            fslider[i].SetWert(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.getTrainingswert((TrainingsWert.TrainingsWertTyp)i));


        }

        // The main position is stored inverted. HauptPosition 8 shows entry 0 and 5 shows entry 3.
        sFeld[0].m_Wert = 8 - Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_HauptPosition;
        // A secondary position of 4 or less, including 0, shows entry 0. For example,
        // NebenPosition 6 shows entry 3.
        if (Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition > 4)
        {
            sFeld[1].m_Wert = 9 - Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition;
        }
        else
        {
           sFeld[1].m_Wert = 0;
        }
      




    }

    void SetTexte()
    {
        Buttons[0].m_Text = Sprache.Text(19);
        Buttons[1].m_Text = Sprache.Text(20);
        Buttons[2].m_Text = Sprache.Text(59); //Zufall

        lab[0].m_Farbe = Enums.Farbe.weiss;
        lab[0].m_Text = Sprache.Text(57);

        sFeld[0].m_Text[0] = Sprache.Text(68);
        sFeld[0].m_Text[1] = Sprache.Text(69);
        sFeld[0].m_Text[2] = Sprache.Text(70);
        sFeld[0].m_Text[3] = Sprache.Text(71);

        // sFeld[1] repeats sFeld[0]'s texts shifted by one, so that entry k names the same
        // position as sFeld[0] entry k - 1.
        sFeld[1].m_Text[0] = Sprache.Text(67);
        sFeld[1].m_Text[1] = Sprache.Text(68);
        sFeld[1].m_Text[2] = Sprache.Text(69);
        sFeld[1].m_Text[3] = Sprache.Text(70);
        sFeld[1].m_Text[4] = Sprache.Text(71);


        lab[1].m_Text = Sprache.Text(64);
        lab[2].m_Text = Sprache.Text(65);
        lab[3].m_Text = Sprache.Text(43) + " " + (Game.currentPlayer).ToString();


        // Each training slider is labelled with the name of its TrainingsWertTyp index.
        for (int i = 0; i < 15; ++i)
        {
            fslider[i].lab[0].m_Text = Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)i);


        }

        fslider[15].lab[0].m_Text = Sprache.Text(66);

    }

    /// <summary>
    /// Draws the screen and handles clicks inside a Unity GUI pass. A missing button text triggers
    /// SetTexte first, and a blocking popup stops drawing after the background.
    /// </summary>
    public void Paint()
    {

        if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null)
        {
            KlickEvent(0);
        }

        PaintBG();
        if (grafik.PopUpBlocker())
        {
            return;
        }

       

        GUI_Token.PMatrix();
        PaintStretchBG();
        GUI.DrawTexture(grafik.Positions[22], GUI_Token.instance.BGSeite[7]);
        GUI.DrawTexture(grafik.Positions[61], GUI_Token.instance.BGSeite[16]);
        GUI.DrawTexture(grafik.Positions[31], GUI_Token.instance.BGSeite[6]);      
        GUI.DrawTexture(grafik.Positions[32], GUI_Token.instance.BGSeite[9]);
        GUI.DrawTexture(grafik.Positions[25], GUI_Token.instance.Hologramme[0]);
        lab[0].Paint();
        lab[1].Paint();
        lab[2].Paint();
        lab[3].Paint();
        sFeld[0].Paint();
        sFeld[1].Paint();
        // Slider texts are refreshed every frame before the sliders are painted.
        sSteuer.SetSliderText();

        fslider[0].Paint();
        fslider[1].Paint();
        fslider[2].Paint();
        fslider[3].Paint();
        fslider[4].Paint();
        fslider[5].Paint();
        fslider[6].Paint();
        fslider[7].Paint();
        fslider[8].Paint();
        fslider[9].Paint();
        fslider[10].Paint();
        fslider[11].Paint();
        fslider[12].Paint();
        fslider[13].Paint();
        fslider[14].Paint();
        fslider[15].Paint();

        

        // Button 0 goes back, 1 goes forward and 2 randomises. Each Paint returns true on the
        // click frame.
        if (Buttons[0].Paint())
        {
            KlickEvent(1);
        }

        if (Buttons[1].Paint())
        {
            KlickEvent(2);
        }

        if (Buttons[2].Paint())
        {
            KlickEvent(3);
        }
      
    }

    /// <summary>
    /// Decrements the player number, resets the menu selection and rebuilds the screen from that
    /// player's data.
    /// </summary>
    public void PrevPlayer()
    {
        Game.currentPlayer--;
        bbmenue.m_Sel = 0;
        SetSchirm();
        SetTexte();            
    }

    /// <summary>
    /// Start = true rebuilds for the current player without advancing. Otherwise it moves to the
    /// next player first.
    /// </summary>
    public void NextPlayer( bool Start )
    {
        if(!Start)
            Game.currentPlayer++;

        bbmenue.m_Sel = 0;
        SetSchirm();
        SetTexte();
    }

    /// <summary>
    /// Writes the screen state into the current player. Slider i goes to training type i for
    /// getTrainingswertAnzahl entries, and the select fields are turned back into position numbers.
    /// </summary>
    void SetSpielerWert()
    {
        Spieler sp = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler;
        
        for(int i = 0;i< sp.getTrainingswertAnzahl();i++)
        {            
            sp.setTrainingswert((TrainingsWert.TrainingsWertTyp)i, (byte)fslider[i].Leiste.m_Wert);
        }
        
        // This inverts the loading: entry 2 stores main position 6.
        Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_HauptPosition = (byte)(8-sFeld[0].m_Wert);

        // Secondary entry k > 0 stores 9 - k, so entry 3 stores 6, and entry 0 stores 0.
        if (sFeld[1].m_Wert > 0)
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition = (byte)(9-sFeld[1].m_Wert);
        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition = 0;
        }

        // A secondary position equal to the main one is cleared to 0.
        if(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition == Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_HauptPosition)
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_NebenPosition = 0;
        }

        // This runs after all values are written, so it sees the new training values.
        Game.nutzer[Game.currentPlayer - 1].m_TrainingsSpieler.updateWochenanfangSkill();

       

        
    }

    /// <summary>
    /// Handles a click code. 0 sets texts, 1 and 2 save then switch screens, and 3 randomises the
    /// sliders. Every code is ignored while Main_Grafik.BlockMainScreenInput is set.
    /// </summary>
    void KlickEvent(int welches)
    {
        if (Main_Grafik.BlockMainScreenInput) return;

        switch (welches)
        {
            default: break;

            case 0:
                {
                    SetTexte();
                    break;
                }

            case 1: // Zurück
                {
                    // Values are saved before leaving in either direction, so they are kept when
                    // the player returns.
                    SetSpielerWert();
                    grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerStartSchirm);
                    break;
                }
            case 2: // Weiter
                {
                    SetSpielerWert();



                    grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerEigenschaften);


                    break;
                }
            case 3: // Zufall
                {
                    // This only changes the sliders. The player data is updated on the next back
                    // or forward click.
                    sSteuer.RandomVerteilung();
                    
                    break;
                }

        }
    }

}
