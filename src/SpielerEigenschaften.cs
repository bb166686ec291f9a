/*
 * Runs the screen where the current player picks special skills and character traits by dragging
 * entries from two columns into drop areas. GetInstance builds the screen once via SetSchirm,
 * which creates the controls and calls SetSkillSchirm and SetEigenschaftenSchirm. Those two place
 * the saved choices of Game.nutzer[Game.currentPlayer - 1] into the drop areas. Paint draws
 * everything each GUI pass and routes button clicks to KlickEvent. On leaving, Auswerten writes
 * the drop contents back to that player as 1-based numbers, with 0 meaning empty. In real-career
 * mode, moving forward also needs preCheckDatabase to pass, or a warning popup is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpielerEigenschaften : Schirm
{

    /// <summary>
    /// Created by the first GetInstance call and reused afterwards, so the layout is built only
    /// once unless SetSchirm is called again.
    /// </summary>
    private static SpielerEigenschaften instance;
    private Grafik_Start grafik;
    /// <summary>
    /// Set when forward navigation fails the database check. While it is true, the drag elements
    /// get false in Paint and all three button clicks are ignored. It is cleared only when the
    /// popup's Paint returns 1.
    /// </summary>
    private bool warnungAktiv;
    private ButtonPopup datenbankWarnPopup;

    Button[] Buttons = new Button[5];
    Label[] lab = new Label[3];
    /// <summary>
    /// Entry i stands for stored skill number i + 1, because the player data uses 0 for no skill.
    /// </summary>
    private DragElement[] Skill = new DragElement[13];
    private DropBereich SkillDrop = new DropBereich();
    private DragElement[] Eigenschaft = new DragElement[12];
    private DropBereich EigenschaftDrop = new DropBereich();


    /// <summary>
    /// Lazily creates the single instance and runs SetSchirm on it before the first return.
    /// </summary>
    public static SpielerEigenschaften GetInstance()
    {
        if (instance == null)
        {
            instance = new SpielerEigenschaften();
            instance.SetSchirm();
        }

        return instance;
    }

    /// <summary>
    /// Rebuilds every control from the positions in Grafik_Start. Button texts are not set here, so
    /// the first Paint triggers SetTexte. Calling it again also clears the warning state.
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


        warnungAktiv = false;
        // The warning popup uses text ids 62 and 63 and is positioned at Positions[62].
        datenbankWarnPopup = new ButtonPopup(2,grafik.Positions[62],Sprache.Text(62),Sprache.Text(63));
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
        lab[0].m_Pos = Grafik_Start.instance.Positions[34];
        lab[0].m_Fontgr = 24;
        lab[0].m_Farbe = Enums.Farbe.grau;
        lab[0].m_Alligment = TextAnchor.MiddleCenter;

        lab[1] = new Label();
        lab[1].m_Pos = Grafik_Start.instance.Positions[35];
        lab[1].m_Fontgr = 24;
        lab[1].m_Farbe = Enums.Farbe.grau;
        lab[1].m_Alligment = TextAnchor.MiddleCenter;

        lab[2] = new Label();
        lab[2].m_Pos = Grafik_Start.instance.Positions[36];
        lab[2].m_Fontgr = 34;
        lab[2].m_FontStyle = FontStyle.Bold;
        lab[2].m_Farbe = Enums.Farbe.blau;
        lab[2].m_Alligment = TextAnchor.MiddleLeft;

        // New drop areas and drag elements replace any earlier ones, so the layout that follows
        // starts from the stored player values, not from previous drags.
        SkillDrop = new DropBereich();

        for (int i = 0; i < 13; i++)
        {
            Skill[i] = new DragElement();
        }

        SetSkillSchirm();

        EigenschaftDrop = new DropBereich();

        for (int i = 0; i < 12; i++)
        {
            Eigenschaft[i] = new DragElement();

        }

        SetEigenschaftenSchirm();

    }

    /// <summary>
    /// Lays out the 13 skill entries in a column and then moves the player's saved skills into the
    /// drop area. The random button runs it again after new skills are drawn.
    /// </summary>
    void SetSkillSchirm()
    {
        
        Rect pos = Grafik_Start.instance.Positions[49];
        // With a spacing of 35, Skill[i] sits 35 * i below Positions[49], so Skill[12] ends up 420
        // units lower.
        int abstand = 35;
        SkillDrop.m_Typ = 1;
        SkillDrop.StartDropBereichList();
        SkillDrop.m_Pos = Grafik_Start.instance.Positions[50]; ;
        // The skill drop area gets two target rectangles, one per skill slot.
        SkillDrop.AddDropRectList(Grafik_Start.instance.Positions[51]);
        SkillDrop.AddDropRectList(Grafik_Start.instance.Positions[52]);

        Skill[0].m_Typ = 1;
        Skill[0].m_index = 0;
        Skill[0].dropBereich = SkillDrop;
        Skill[0].StartBereich = Grafik_Start.instance.Positions[53];
        // Skill[0] is placed before the loop because the loop shifts pos before it places each
        // later element.
        Skill[0].SetPos(pos, true);
         

        for (int i = 1; i < 13; i++)
        {            
            pos.yMin += abstand;
            pos.yMax += abstand;
            Skill[i].m_Typ = 1;
            Skill[i].m_index = i;
            Skill[i].SetPos(pos, true);
            Skill[i].dropBereich = SkillDrop;
            Skill[i].StartBereich = Grafik_Start.instance.Positions[53];

        }

        // Skill aktuell ausgewählten in Drop setzen
        Rect ziel; 
        
        ziel = new Rect(0, 0, 0, 0);


        // The stored skill is 1-based and 0 means none, so a value of 5 moves Skill[4] into the
        // drop area. Any value above 13 would index past the array.
        int skill = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill;

        
        if (skill > 0)
        {
            

            // GetDragZiel hands back the target rectangle for this element, and SetPos then moves
            // the element there.
            SkillDrop.GetDragZiel(Skill[skill - 1], out ziel);
            Skill[skill - 1].SetPos(ziel);
        }

        // The second skill goes through the same lookup, so it takes the next target the drop area
        // returns.
        int skill2 = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill2;

        if (skill2 > 0)
        {
            
            SkillDrop.GetDragZiel(Skill[skill2 - 1], out ziel);
            Skill[skill2 - 1].SetPos(ziel);
        }


       


    }

    /// <summary>
    /// Works like SetSkillSchirm for the 12 traits: one column spaced 40 apart, three drop targets,
    /// and up to three saved traits moved in.
    /// </summary>
    void SetEigenschaftenSchirm()
    {
        Rect pos = Grafik_Start.instance.Positions[54];
        int abstand = 40;
        EigenschaftDrop.m_Typ = 1;
        EigenschaftDrop.StartDropBereichList();
        EigenschaftDrop.m_Pos = Grafik_Start.instance.Positions[55]; ;
        EigenschaftDrop.AddDropRectList(Grafik_Start.instance.Positions[56]);
        EigenschaftDrop.AddDropRectList(Grafik_Start.instance.Positions[57]);
        EigenschaftDrop.AddDropRectList(Grafik_Start.instance.Positions[58]);
        // Caps the trait drop area at three elements, matching its three target rectangles and the
        // three stored trait fields.
        EigenschaftDrop.MaxElemente = 3;

        Eigenschaft[0].m_Typ = 2;
        Eigenschaft[0].m_index = 0;
        Eigenschaft[0].dropBereich = EigenschaftDrop;
        Eigenschaft[0].StartBereich = Grafik_Start.instance.Positions[59];
        Eigenschaft[0].SetPos(pos, true);

        for (int i = 1; i < 12; i++)
        {           
            pos.yMin += abstand;
            pos.yMax += abstand;
            Eigenschaft[i].m_Typ = 2;
            Eigenschaft[i].m_index = i;
            Eigenschaft[i].SetPos(pos, true);
            Eigenschaft[i].dropBereich = EigenschaftDrop;
            Eigenschaft[i].StartBereich = Grafik_Start.instance.Positions[59];

        }


        // Eigenschaften aktuell ausgewählt in Drop setzen
        Rect ziel;

        ziel = new Rect(0, 0, 0, 0);

        // m_Charakter1..3 are 1-based with 0 meaning none, and each non-zero value moves
        // Eigenschaft[value - 1] into the drop area.
        int eig1 = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1;
        if (eig1 > 0)
        {
            EigenschaftDrop.GetDragZiel(Eigenschaft[eig1 - 1], out ziel);
            Eigenschaft[eig1 - 1].SetPos(ziel);
        }

        int eig2 = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter2;

        if (eig2 > 0)
        {            
            EigenschaftDrop.GetDragZiel(Eigenschaft[eig2 - 1], out ziel);
            Eigenschaft[eig2 - 1].SetPos(ziel);
        }

        int eig3 = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter3;

        if (eig3 > 0)
        {            
            EigenschaftDrop.GetDragZiel(Eigenschaft[eig3 - 1], out ziel);
            Eigenschaft[eig3 - 1].SetPos(ziel);
        }




    }


    /// <summary>
    /// Fills all visible strings from Sprache. Skill i uses id 87 + i. Trait i uses id 100 + 2i for
    /// its first label and 101 + 2i for its second, so Eigenschaft[5] shows ids 110 and 111.
    /// </summary>
    void SetTexte()
    {
        Buttons[0].m_Text = Sprache.Text(19);
        Buttons[1].m_Text = Sprache.Text(20);
        Buttons[2].m_Text = Sprache.Text(59); //Zufall


        lab[0].m_Text = Sprache.Text(60);
        lab[1].m_Text = Sprache.Text(61);
        // The heading is text id 43 followed by the 1-based current player number.
        lab[2].m_Text = Sprache.Text(43) + " " + (Game.currentPlayer).ToString();

        Skill[0].label.m_Text = Sprache.Text(87);
        Skill[1].label.m_Text = Sprache.Text(88);
        Skill[2].label.m_Text = Sprache.Text(89);
        Skill[3].label.m_Text = Sprache.Text(90);
        Skill[4].label.m_Text = Sprache.Text(91);
        Skill[5].label.m_Text = Sprache.Text(92);
        Skill[6].label.m_Text = Sprache.Text(93);
        Skill[7].label.m_Text = Sprache.Text(94);
        Skill[8].label.m_Text = Sprache.Text(95);
        Skill[9].label.m_Text = Sprache.Text(96);
        Skill[10].label.m_Text = Sprache.Text(97);
        Skill[11].label.m_Text = Sprache.Text(98);
        Skill[12].label.m_Text = Sprache.Text(99);
        Eigenschaft[0].label.m_Text = Sprache.Text(100); // Text für die Eigenschaften
        Eigenschaft[0].label2.m_Text = Sprache.Text(101);
        Eigenschaft[1].label.m_Text = Sprache.Text(102); // Text für die Eigenschaften
        Eigenschaft[1].label2.m_Text = Sprache.Text(103);
        Eigenschaft[2].label.m_Text = Sprache.Text(104); // Text für die Eigenschaften
        Eigenschaft[2].label2.m_Text = Sprache.Text(105);
        Eigenschaft[3].label.m_Text = Sprache.Text(106); // Text für die Eigenschaften
        Eigenschaft[3].label2.m_Text = Sprache.Text(107);
        Eigenschaft[4].label.m_Text = Sprache.Text(108); // Text für die Eigenschaften
        Eigenschaft[4].label2.m_Text = Sprache.Text(109);
        Eigenschaft[5].label.m_Text = Sprache.Text(110); // Text für die Eigenschaften
        Eigenschaft[5].label2.m_Text = Sprache.Text(111);
        Eigenschaft[6].label.m_Text = Sprache.Text(112); // Text für die Eigenschaften
        Eigenschaft[6].label2.m_Text = Sprache.Text(113);
        Eigenschaft[7].label.m_Text = Sprache.Text(114); // Text für die Eigenschaften
        Eigenschaft[7].label2.m_Text = Sprache.Text(115);
        Eigenschaft[8].label.m_Text = Sprache.Text(116); // Text für die Eigenschaften
        Eigenschaft[8].label2.m_Text = Sprache.Text(117);
        Eigenschaft[9].label.m_Text = Sprache.Text(118); // Text für die Eigenschaften
        Eigenschaft[9].label2.m_Text = Sprache.Text(119);
        Eigenschaft[10].label.m_Text = Sprache.Text(120); // Text für die Eigenschaften
        Eigenschaft[10].label2.m_Text = Sprache.Text(121);
        Eigenschaft[11].label.m_Text = Sprache.Text(122); // Text für die Eigenschaften
        Eigenschaft[11].label2.m_Text = Sprache.Text(123);

    }

    /// <summary>
    /// Draws the screen and handles clicks. It must run inside a Unity GUI pass, since it calls
    /// GUI.DrawTexture and the button Paint methods.
    /// </summary>
    public void Paint()
    {
        // An empty, blank or null first button text means SetTexte has not run yet. This check
        // retries it each frame, including frames where KlickEvent returns early because input is
        // blocked.
        if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null )
        {
            KlickEvent(0);
        }

        PaintBG();
        // The background is drawn first. If another popup blocks the screen, nothing else is drawn
        // or clicked this frame.
        if (grafik.PopUpBlocker())
        {
            return;
        }

        GUI_Token.PMatrix();
        PaintStretchBG();
        GUI.DrawTexture(grafik.Positions[33], GUI_Token.instance.BGSeite[10]);
        GUI.DrawTexture(grafik.Positions[31], GUI_Token.instance.BGSeite[6]);       
        GUI.DrawTexture(grafik.Positions[32], GUI_Token.instance.BGSeite[9]);
        GUI.DrawTexture(grafik.Positions[25], GUI_Token.instance.Hologramme[0]);
        lab[0].Paint();
        lab[1].Paint();
        lab[2].Paint();


        for (int i = 0; i < 13; i++)
        {
          
            // While the warning is shown, each drag element is painted with false, so the player
            // cannot rearrange choices behind the popup.
            Skill[i].Paint(!warnungAktiv);
      
        }

        SkillDrop.Paint();

        for (int i = 0; i < 12; i++)
        {
            Eigenschaft[i].Paint(!warnungAktiv);

        }


        EigenschaftDrop.Paint();



        // Each button's Paint returns true on the frame it is clicked. Button 0 goes back, 1 goes
        // forward and 2 randomises. The buttons are still drawn while the warning is active, but
        // their clicks are dropped.
        if (Buttons[0].Paint())
        {
            if (!warnungAktiv)  KlickEvent(1);
        }

        if (Buttons[1].Paint())
        {
            if (!warnungAktiv) KlickEvent(2);
        }

        if (Buttons[2].Paint())
        {
            if (!warnungAktiv) KlickEvent(3);
        }


        // Thanks to the short-circuit, the popup is only painted while the warning is active. A
        // return value of 1 dismisses it and gives input back to the screen.
        if (warnungAktiv && datenbankWarnPopup.Paint()==1)
        {
            warnungAktiv = false;
        }
    }


    /// <summary>
    /// Converts the current drop area contents into the player's stored numbers. Drop order decides
    /// the slot: the first element fills the first field and each later element the next one.
    /// Fields without a matching element are set to 0.
    /// </summary>
    void Auswerten()
    {
        // Skill Initialisieren
        if (SkillDrop.dElement.Count > 0)
        {
            // For example, if the drop list holds Skill[4] then Skill[9], m_SPSkill becomes 5 and
            // m_SPSkill2 becomes 10.
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill = (byte)(SkillDrop.dElement[0].m_index + 1);
            
        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill = 0;
        }

        // A second dropped skill fills m_SPSkill2. With fewer than two elements, m_SPSkill2 is
        // cleared to 0.
        if (SkillDrop.dElement.Count > 1)
        {
            if (Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill == 0)
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill = (byte)(SkillDrop.dElement[1].m_index + 1);
            }
            else
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill2 = (byte)(SkillDrop.dElement[1].m_index + 1);
            }
        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_SPSkill2 = 0;
        }



        // Eigenschaft initialisieren
        if (EigenschaftDrop.dElement.Count > 0)
        {
            // Traits follow the same rule: dropping Eigenschaft[2], Eigenschaft[7] and
            // Eigenschaft[0] in that order stores 3, 8 and 1 in m_Charakter1..3.
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1 = (byte)(EigenschaftDrop.dElement[0].m_index + 1);

        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1 = 0;
        }

        if (EigenschaftDrop.dElement.Count > 1)
        {
            if (Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1 == 0)
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1 = (byte)(EigenschaftDrop.dElement[1].m_index + 1);
            }
            else
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter2 = (byte)(EigenschaftDrop.dElement[1].m_index + 1);
            }
        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter2 = 0;
        }

        // The third dropped trait goes into the first of m_Charakter1 and m_Charakter2 still at 0,
        // otherwise into m_Charakter3.
        if (EigenschaftDrop.dElement.Count > 2)
        {
            if (Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1 == 0)
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter1 = (byte)(EigenschaftDrop.dElement[2].m_index + 1);
            }
            else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter2 == 0)
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter2 = (byte)(EigenschaftDrop.dElement[2].m_index + 1);
            }
            else
            {
                Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter3 = (byte)(EigenschaftDrop.dElement[2].m_index + 1);
            }
        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Charakter3 = 0;
        }


    }


     /// <summary>
     /// Handles a click code. 0 sets texts, 1 goes back, 2 goes forward and 3 randomises. While
     /// Main_Grafik.BlockMainScreenInput is set, every code is ignored, including the lazy text
     /// setup.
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
                    // The drop contents are stored before switching, so the choices are kept when
                    // the player returns to this screen.
                    Auswerten();
                   
                    grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerFaehigkeiten);
                    break;
                }
            case 2: // Weiter
                {
                    // Auswerten must run first so the FillEmpty calls work on the choices just
                    // written.
                    Auswerten();
                    Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.FillEmptySpecialSkills();
                    Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.FillEmptySpecialEigenschaften();
                    // Only real-career mode checks the database. Other modes always continue to
                    // team selection.
                    if (Game.Modus == Game.Spielmodie.RealeKarriere)
                    {

                        
                            if (preCheckDatabase()) {
                                grafik.changeSchirm(Grafik_Start.SchirmeStart.RealKarriereSchirm);
                            }
                            else
                            {                               
                                // A failed check keeps the player on this screen with the warning
                                // popup, which Paint then shows until it returns 1.
                                warnungAktiv = true;                           
                            }

                      
                    }
                    else
                    {
                        grafik.changeSchirm(Grafik_Start.SchirmeStart.MannschaftswahlSchirm);
                    }
                    break;
                }
            case 3: // Zufall
                {
                    // Each random call must write the player data before the matching layout
                    // method reads it back into the drop areas. SetTexte runs last, after the
                    // elements have been replaced.
                    Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.GetRandomSpecialSkills();
                    SetSkillSchirm();
                    Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.GetRandomSpecialEigenschaften();
                    SetEigenschaftenSchirm();
                    SetTexte();

                    break;
                }

        }
    }

    /// <summary>
    /// Counts the active nations whose lowest league from getLowestLiga(4) has at least four teams.
    /// Each nation that fails is logged in red, and the method returns true as soon as the count is
    /// above zero.
    /// </summary>
    public bool preCheckDatabase()
    {
        List<Nation> Nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(true);

        int gesmannschaften = 0;
        foreach (Nation n in Nationen)
        {
            Liga lowestliga = n.getLowestLiga(4);
            if (lowestliga != null)
            {                

                // A league with 3 teams fails. Note that gesmannschaften counts qualifying
                // nations, not teams.
                if (lowestliga.m_Mannschaften.Count < 4)
                {
                    Debug.Log("<color=red>preCheckDatabase Nation: " + Welt_H.Nationalitaeten[(int)n.m_LandID].m_Name + " hat weniger als 4 Mannschaften " + (lowestliga.m_Mannschaften.Count).ToString() + "</color>");
                }
                else
                {

                    gesmannschaften++;
                    
                }
            }
            else
            {
                Debug.Log("<color=red>preCheckDatabase Nation: " + Welt_H.Nationalitaeten[(int)n.m_LandID].m_Name + " hat keine spielbereite Liga</color>");
            }

        }

        // For example, three nations whose leagues have 6 teams, 3 teams and no league give a
        // count of 1, so the check passes.
        if (gesmannschaften > 0)
        {            
            return true;
        }

        return false;
    }
}
