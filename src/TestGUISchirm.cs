/*
 * Builds a showcase screen with one or two samples of each GUI widget type, places them in four
 * columns at fixed pixel coordinates and paints all of them on every GUI pass. GetInstance creates
 * the instance once and calls SetSchirm, which lays out the widgets by moving a position cursor
 * down the page and then fills in the texts. Paint draws the background and the widgets, logs
 * button clicks to the console and writes the values returned by input widgets back into their
 * fields. Widget behaviour and look come from the widget classes; this class only sets their
 * fields.
 */
using UnityEngine;

public class TestGUISchirm : Schirm {
    private static TestGUISchirm instance;
    public Bildbutton bildbutton;
    public BildSelectfeld bildSelectfeld;
    public Button button;
    public IconButton[] iconButton=new IconButton[1];
    public KlickLabel[] klickLabel=new KlickLabel[1];
    public Label[] label=new Label[1];
    public Ladebalken ladebalken;
    public Listbox[] listbox=new Listbox[2];
    public PictureListbox pictureListbox;
    public PopUp popup;
    public Progressbar progressbar;
    public Rahmen rahmen;
    public ScrollLabel scrollLabel;
    public Selectfeld selecfeld;
    public Tabelle[] tabelle=new Tabelle[2];
    public Textarea textarea;
    public Textfield textfield;
    public Tooltip tooltip;
    public TurnElement turnElement;
    public Line[] line=new Line[2];

    public static TestGUISchirm GetInstance() {
        if (instance == null) {
            instance = new TestGUISchirm();
            instance.SetSchirm();
        }
        return instance;
    }
    public void SetSchirm() {

        if(guiToken==null) {
            guiToken=GUI_Token.instance; //erst in SetSchirm() laden weil verwendeter Code es zum Laden in Awake nutzt
        }
        // posxy is a layout cursor: each widget is placed at it, then y moves on by the widget's
        // height plus hoehe/10, which is a 5 px gap with hoehe 50.
        bildbutton=new Bildbutton();
        Vector2 posxy=new Vector2(0, 0);
        int hoehe=50;
        int breite=400;
        bildbutton.m_Pos=new Rect(posxy.x, posxy.y, 200, 200);
        bildbutton.m_Bild=guiToken.BG[1];
        bildbutton.m_Bild_h=guiToken.Icon_hover[0];
        posxy.y+=200;
        bildSelectfeld=new BildSelectfeld();
        // The image sits at y 200 with the select field below it at 200+200+10 = 410; the step
        // after it moves y from 200 to 465, which puts the button at 465.
        bildSelectfeld.m_sFeld.m_Pos=new Rect(0, posxy.y+200+10, breite, hoehe);
        bildSelectfeld.m_sFeld.m_TextAnzahl=2;
        bildSelectfeld.m_sFeld.m_Typ=1;
        bildSelectfeld.m_BildPos=new Rect(0, posxy.y, 200, 200);
        // Each FillArray call adds one image, in the same order as the two texts set in SetTexte.
        bildSelectfeld.FillArray(guiToken.BG[0]);
        bildSelectfeld.FillArray(guiToken.BG[1]);
        bildSelectfeld.m_Hintergrund=guiToken.box;
        bildSelectfeld.m_Auswahl=0;
        posxy.y+=200+10+hoehe+hoehe/10;
        button=new Button();
        button.m_Pos=new Rect(0, posxy.y, breite, hoehe);
        posxy.y+=hoehe+hoehe/10;
        iconButton[0]=new IconButton();
        iconButton[0].m_Pos=new Rect(0, posxy.y, hoehe, hoehe);
        iconButton[0].m_Typ=1;
        iconButton[0].m_Tooltip_an=true;
        iconButton[0].m_Tooltip_Text="Test TTip";
        posxy.y+=hoehe+hoehe/10;
        klickLabel[0]=new KlickLabel();
        klickLabel[0].m_Pos=new Rect(20, posxy.y, breite, hoehe);
        klickLabel[0].mit_Punkt=true;
        klickLabel[0].m_Alligment=TextAnchor.MiddleCenter;
        klickLabel[0].m_selektiert=true;
        klickLabel[0].m_Tooltip_an=true;
        klickLabel[0].m_Tooltip_Typ=0;
        klickLabel[0].m_Tooltip_Text="Cooler Tooltip";
        posxy.y+=hoehe+hoehe/10;
        label[0]=new Label();
        label[0].m_Pos=new Rect(0, posxy.y, breite, hoehe);
        label[0].m_Fontgr=30;
        label[0].m_Farbe=Enums.Farbe.weiss;
        posxy.y+=hoehe+hoehe/10;
        ladebalken=new Ladebalken(new Rect(0, posxy.y, breite, hoehe));
        ladebalken.Stand=50;
        posxy.y+=hoehe+hoehe/10;
        // A second step leaves an empty row of 55 px, so listbox[0] lands at y 795 and listbox[1]
        // at 905.
        posxy.y+=hoehe+hoehe/10;
        listbox[0]=new Listbox();
        listbox[0].m_Pos=new Rect(0, posxy.y, breite, hoehe);
        listbox[0].m_selektiert=33;
        listbox[0].m_Elementtext.Clear();
        // Both listboxes get 30 entries "0" to "29"; m_ScrollAnzeigeElemente sets how many of them
        // show at once, 6 here and 3 in the second box.
        for(int i=0; i<30; i++) {
            listbox[0].m_Elementtext.Add(i.ToString());
        }
        listbox[0].m_Scrollan=true;
        listbox[0].m_ScrollAnzeigeElemente=6;
        listbox[0].mit_Ueberschrift=true;
        listbox[0].Ueberschrift.m_Text="Testbox 1 closed";
        posxy.y+=hoehe+hoehe/10;
        posxy.y+=hoehe+hoehe/10;
        listbox[1]=new Listbox();
        listbox[1].m_Pos=new Rect(0, posxy.y, breite, hoehe);
        listbox[1].m_selektiert=33;
        listbox[1].m_Elementtext.Clear();
        for(int i=0; i<30; i++) {
            listbox[1].m_Elementtext.Add(i.ToString());
        }
        listbox[1].m_Scrollan=true;
        listbox[1].m_ScrollAnzeigeElemente=3;
        listbox[1].mit_Ueberschrift=true;
        listbox[1].Ueberschrift.m_Text="Testbox 2 open";
        listbox[1].staendigAuf=true;
        // Second column: the cursor moves to x 600 and back to the top.
        posxy.x=600;
        posxy.y=0;
        pictureListbox=new PictureListbox();
        pictureListbox.m_Pos=new Rect(posxy.x, posxy.y, breite, hoehe);
        pictureListbox.m_selektiert=33;
        pictureListbox.m_Elementtext.Clear();
        // One image is added per nation, null when there is no flag at that index or the flag
        // array is shorter, so m_Bild stays index-aligned with m_Elementtext.
        for(int i=0; i<Welt_H.Nationalitaeten.Length; i++) {
            pictureListbox.m_Elementtext.Add("Nation "+i.ToString());
            if(guiToken.Fahnen.Length>i) {
                if(guiToken.Fahnen[i]!=null) {
                    pictureListbox.m_Bild.Add(guiToken.Fahnen[i]);
                } else {
                    pictureListbox.m_Bild.Add(null);
                }
            } else
                pictureListbox.m_Bild.Add(null);
        }
        pictureListbox.m_Scrollan=true;
        pictureListbox.m_ScrollAnzeigeElemente=10;
        pictureListbox.mit_Ueberschrift=true;
        pictureListbox.Ueberschrift.m_Text="Nationalität";
        posxy.y+=hoehe+hoehe/10;
        // The popup is square, breite by breite, at y 55, so the cursor moves on to 460 for the
        // progress bar.
        popup=new PopUp(new Rect(posxy.x, posxy.y, breite, breite), 0);
        posxy.y+=breite+hoehe/10;
        progressbar=new Progressbar();
        progressbar.m_Pos=new Rect(posxy.x, posxy.y, breite, hoehe/2);
        progressbar.m_Stand=50;
        progressbar.m_aufsteigend=true;
        progressbar.m_Typ=0;
        posxy.y+=hoehe+hoehe/10;
        rahmen=new Rahmen();
        rahmen.m_Pos=new Rect(posxy.x, posxy.y, breite, breite/2);
        rahmen.m_Typ=0;
        posxy.y+=breite/2+hoehe/10;
        scrollLabel=new ScrollLabel();
        scrollLabel.m_Pos=new Rect(posxy.x, posxy.y, breite, breite/2);
        // 100 text lines fill the scroll label well past its 200 px height, so it has something to
        // scroll.
        for(int i=0; i<100; i++)
            scrollLabel.m_Text+="Nation "+i.ToString()+"\n";
        scrollLabel.m_Typ=1;
        posxy.y+=breite/2+hoehe/10;
        posxy.y+=hoehe+hoehe/10;
        selecfeld=new Selectfeld();
        selecfeld.m_Pos=new Rect(posxy.x, posxy.y, breite, hoehe);
        selecfeld.mit_Ueberschrift=true;
        selecfeld.Ueberschrift.m_Text="Selectfeldtest";
        selecfeld.m_Typ=1;
        selecfeld.m_TextAnzahl=2;
        selecfeld.m_Text[0]="Test 1";
        selecfeld.m_Text[1]="Test 2";
        selecfeld.m_Wert=0;
        // Third column at x 1010: the textarea is at y 0, the textfield at 260 and the turn
        // element at 315.
        posxy.x=1010;
        posxy.y=0;
        textarea=new Textarea();
        textarea.m_MaxZeichen=500;
        textarea.m_Pos=new Rect(posxy.x, posxy.y, breite/2, breite/2);
        textarea.m_mitSonderzeichen=false;
        textarea.m_Typ=0;
        textarea.m_Text="Test Textarea";
        posxy.y+=breite/2+hoehe/10;
        posxy.y+=hoehe+hoehe/10;
        textfield=new Textfield();
        textfield.m_Pos=new Rect(posxy.x, posxy.y, breite/2, hoehe);
        textfield.m_Text="Test Textfield";
        textfield.mit_Ueberschrift=true;
        textfield.Ueberschrift.m_Text="Test Ueberschrift";
        posxy.y+=hoehe+hoehe/10;
        turnElement=new TurnElement();
        turnElement.m_Pos=new Rect(posxy.x, posxy.y, breite/2, hoehe);
        turnElement.m_Object=GameObject.Find("Cube"); //find => grafiklose Karte benötigt wegen SuperLoad
        turnElement.m_Winkel=1;
        posxy.y+=hoehe+hoehe/10;


        // Four empty steps move the cursor from 370 to 590, where tabelle[0] starts, 400 by 400
        // px.
        posxy.y+=hoehe+hoehe/10;
        posxy.y+=hoehe+hoehe/10;
        posxy.y+=hoehe+hoehe/10;
        posxy.y+=hoehe+hoehe/10;
        tabelle[0]=new Tabelle();
        tabelle[0].m_Pos=new Rect(posxy.x, posxy.y, breite, breite);
        tabelle[0].m_Scrollan=true;
        tabelle[0].m_Scrollposition=0;
        tabelle[0].m_AnzahlSpalten=3;
        // All ten size slots are set for each table, including the ones past m_AnzahlSpalten.
        tabelle[0].m_SpaltenGroesse[0]=2;
        tabelle[0].m_SpaltenGroesse[1]=6;
        tabelle[0].m_SpaltenGroesse[2]=3;
        tabelle[0].m_SpaltenGroesse[3]=1;
        tabelle[0].m_SpaltenGroesse[4]=1;
        tabelle[0].m_SpaltenGroesse[5]=0;
        tabelle[0].m_SpaltenGroesse[6]=0;
        tabelle[0].m_SpaltenGroesse[7]=0;
        tabelle[0].m_SpaltenGroesse[8]=0;
        tabelle[0].m_SpaltenGroesse[9]=0;
        tabelle[0].m_PadSteuerungan=false;
        tabelle[0].m_Pad_makiert=0;
        tabelle[0].m_Anzahl=199;
        tabelle[0].m_Scrollan=true;
        tabelle[0].m_Scrollposition=0;
        tabelle[0].m_ScrollAnzeigeElemente=10;
        tabelle[0].m_Auswahlbalken_aktiv=true;
        tabelle[0].m_Ueberschrift[0]="ID";
        tabelle[0].m_Ueberschrift[1]="Nation";
        tabelle[0].m_Ueberschrift[2]="Fahne";
        tabelle[0].m_selektiert=-1;
        tabelle[0].keinWahlmoeglich=true;
        tabelle[0].mitRahmen=true;
        // The column at index 2 gets the Fahne content type; its text in each row is the row
        // index, filled from m_Spalten3 below.
        tabelle[0].m_SpaltenInhalt[2]=Tabelle.Inhalt.Fahne;

        // One entry per column list for each of the 199 rows, so all column lists have the length
        // m_Anzahl.
        for(int i=0; i<tabelle[0].m_Anzahl; i++) {
            tabelle[0].m_Spalten1.Add(i.ToString());
            tabelle[0].m_Spalten2.Add("Nation "+i.ToString());
            tabelle[0].m_Spalten3.Add(i.ToString());
        }

        // Fourth column at x 1410; this table is 1.2 times as wide (480 px) and has five columns.
        posxy.x=1410;
        posxy.y=0;
        tabelle[1]=new Tabelle();
        tabelle[1].m_Pos=new Rect(posxy.x, posxy.y, breite*1.2f, breite);
        tabelle[1].m_Scrollan=true;
        tabelle[1].m_Scrollposition=0;
        tabelle[1].m_AnzahlSpalten=5;
        tabelle[1].m_SpaltenGroesse[0]=1;
        tabelle[1].m_SpaltenGroesse[1]=4;
        tabelle[1].m_SpaltenGroesse[2]=2;
        tabelle[1].m_SpaltenGroesse[3]=3;
        tabelle[1].m_SpaltenGroesse[4]=3;
        tabelle[1].m_SpaltenGroesse[5]=0;
        tabelle[1].m_SpaltenGroesse[6]=0;
        tabelle[1].m_SpaltenGroesse[7]=0;
        tabelle[1].m_SpaltenGroesse[8]=0;
        tabelle[1].m_SpaltenGroesse[9]=0;
        tabelle[1].m_PadSteuerungan=false;
        tabelle[1].m_Pad_makiert=0;
        tabelle[1].m_Anzahl=199;
        tabelle[1].m_Scrollan=true;
        tabelle[1].m_Scrollposition=0;
        tabelle[1].m_ScrollAnzeigeElemente=10;
        tabelle[1].m_Auswahlbalken_aktiv=true;
        tabelle[1].m_Ueberschrift[0]="ID";
        tabelle[1].m_Ueberschrift[1]="Nation";
        tabelle[1].m_Ueberschrift[2]="Fa";
        tabelle[1].m_Ueberschrift[3]="wie";
        tabelle[1].m_Ueberschrift[4]="wie2";
        // Unlike tabelle[0], which starts with no row selected and has keinWahlmoeglich set, this
        // table starts on row 0 with keinWahlmoeglich off.
        tabelle[1].m_selektiert=0;
        tabelle[1].keinWahlmoeglich=false;
        tabelle[1].mitRahmen=true;
        tabelle[1].m_SpaltenInhalt[2]=Tabelle.Inhalt.Fahne;

        for(int i=0; i<tabelle[1].m_Anzahl; i++) {
            tabelle[1].m_Spalten1.Add(i.ToString());
            tabelle[1].m_Spalten2.Add("Nation "+i.ToString());
            tabelle[1].m_Spalten3.Add(i.ToString());
            tabelle[1].m_Spalten4.Add("gleich");
            tabelle[1].m_Spalten5.Add("anders");
        }

        // Both lines start at (1410, 405) below tabelle[1]; one runs down and one runs right, 400
        // px each.
        posxy.y+=breite+hoehe/10;

        line[0]=new Line();
        line[0].m_Pos=new Rect(posxy.x, posxy.y, 2, breite);
        line[0].m_Dicke=5;
        line[0].m_horizontal=false;
        line[1]=new Line();
        line[1].m_Pos=new Rect(posxy.x, posxy.y, breite, 2);
        line[1].m_Dicke=5;
        line[1].m_horizontal=true;

        // SetTexte must come last, since it writes into widgets created above.
        SetTexte();
    }

    /// <summary>
    /// Sets the display texts of the widgets that carry one; the array indices follow m_TextAnzahl
    /// 2 set in SetSchirm.
    /// </summary>
    private void SetTexte() {
        bildSelectfeld.m_sFeld.m_Text[0]="Bild 1";
        bildSelectfeld.m_sFeld.m_Text[1]="Bild 2";
        button.m_Text="Test Button";
        klickLabel[0].m_Text="Klick Label mit Tooltip";
        label[0].m_Text="Testlabel";
    }
    /// <summary>
    /// Widgets painted later in a GUI pass are drawn over earlier ones.
    /// </summary>
    public void Paint() {
        PaintBG();
        GUI_Token.PMatrix(true);

        listbox[0].Paint();
        tabelle[0].Paint();
        tabelle[1].Paint();
        pictureListbox.Paint();

        if(bildbutton.Paint())
            Debug.Log("Bildbutton pressed");

        // Paint returns the current choice; writing it back keeps the choice for the next pass.
        // The same holds for selecfeld, textarea and textfield below.
        bildSelectfeld.m_Auswahl=bildSelectfeld.Paint();

        if(button.Paint())
            Debug.Log("Button pressed");

        if(iconButton[0].Paint())
            Debug.Log("Icon-Button pressed");

        // Each click flips the label's selected state and logs once.
        if(klickLabel[0].Paint()) {
            Debug.Log("Klicklabel pressed");
            klickLabel[0].m_selektiert=!klickLabel[0].m_selektiert;
        }

        label[0].Paint();
        ladebalken.Paint();
        popup.Paint();
        progressbar.Paint();
        rahmen.Paint();
        scrollLabel.Paint();
        selecfeld.m_Wert=selecfeld.Paint();
        textarea.m_Text=textarea.Paint();
        textfield.m_Text=textfield.Paint();
        turnElement.Paint();
        line[0].Paint();
        line[1].Paint();
        // Lists and tables are painted again at the end, which draws them over all the widgets
        // painted in between.
        listbox[1].Paint();
        listbox[0].Paint();
        pictureListbox.Paint();
        tabelle[0].Paint();
        tabelle[1].Paint();
    }

    /// <summary>
    /// All five cases and the default do nothing, so any value passed in leaves the screen
    /// unchanged.
    /// </summary>
    private void ButtonAuswahl(int Welche) {
        switch(Welche) {
            case 0: break;
            case 1: break;
            case 2: break;
            case 3: break;
            case 4: break;
            default: break;
        }
    }

}
