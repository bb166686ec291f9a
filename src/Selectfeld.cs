/*
 * A spin-style selector: a center box shows the value m_Wert between two arrow buttons. Types 0, 2
 * and 3 are numeric and step by m_Intervall between m_MinWert and m_MaxWert, where a negative
 * maximum means no upper bound. Types 1 and 4 pick an index into m_Text among m_TextAnzahl
 * entries. Paint and PaintSync first run Configuration, which lays out the rects and sets the text
 * and textures, then draw the box and call PaintPfeile. PaintPfeile applies button clicks, the
 * mouse wheel and optional press-and-hold, then clamps or wraps the value. ElementPad does the
 * same stepping for the gamepad. All input is ignored while Main_Grafik.BlockMainScreenInput is
 * set, unless m_Ebene is above zero.
 */
using UnityEngine;
public class Selectfeld{
	/// <summary>
	/// Fixed capacity of 100 entries; only the first m_TextAnzahl are reachable in list mode.
	/// </summary>
	public string[] m_Text=new string[100];
	public Rect m_Pos;
	public int m_Fontgr=20;
	public int m_TextAnzahl;
	public bool m_selektiert;
	private int tempWert;
	public int m_Wert{
		get{return tempWert;}
		set{tempWert=value;}
		}
	public int m_MinWert;
	public int m_MaxWert;
	public int m_DeltaWert=0;
	public int m_Intervall=1;
	/// <summary>
	/// Types 0 to 2 use the standard arrow textures and types 3 and 4 the tab variants. hochButton
	/// gets the down-arrow image because it decreases the value.
	/// </summary>
	public int m_Typ{
		get{return selectTyp;}
		set{
		selectTyp=value;
		switch(selectTyp){
			case 0:
			case 1:
			case 2:
			hochButton.m_Bild=guiToken.runterButton;
			hochButton.m_Bild_h=guiToken.runterButton_h;
			runterButton.m_Bild=guiToken.hochButton;
			runterButton.m_Bild_h=guiToken.hochButton_h;
			MitteButton=guiToken.box;
			break;
			
			case 3:
			case 4:
			hochButton.m_Bild=guiToken.runterButtonTab;
			hochButton.m_Bild_h=guiToken.runterButtonTab_h;
			runterButton.m_Bild=guiToken.hochButtonTab;
			runterButton.m_Bild_h=guiToken.hochButtonTab_h;
			MitteButton=guiToken.boxTab;
			break;
			
			}		
		}
	}
	/// <summary>
	/// m_KlickIntervall is the minimum number of seconds between mouse-wheel steps.
	/// </summary>
	public float m_KlickIntervall=0.02f;
	/// <summary>
	/// m_PressedIntervall is both the hold time before repeating starts and the gap between repeats
	/// when pressable is set.
	/// </summary>
	public float m_PressedIntervall=0.21f;
	public bool m_gestrecht=true;
	public string BonusText="";
	private int m_Optik;	
	protected GUI_Token guiToken;	
	protected Label MitteButtonText;
	protected Rect MitteButtonGr;
	protected Texture2D MitteButton;
	public Bildbutton hochButton;
	public Bildbutton runterButton;
	private int selectTyp;
	public bool m_Ueberrolllen=true;
	
	public bool mit_Ueberschrift=false;
	public Label Ueberschrift;
	
	private float m_Klicktime;
	public bool pressable=false;
	private float m_PressedTime;
	private float pressDelay;
	/// <summary>
	/// The hold-repeat state machine for list types: nothing, then clicked once a button goes down,
	/// then pressed once it has been held long enough.
	/// </summary>
	private enum pressState{nothing,clicked,pressed}
	private pressState pressedState;

	public int m_Ebene=0;
	public Selectfeld(){
		m_Fontgr=24;
		m_Intervall=1;
		m_MinWert=0;
		// -1 leaves the numeric range unbounded above; every bound check tests m_MaxWert>=0.
		m_MaxWert=-1;
		m_DeltaWert=0;
		m_Wert=0;
		m_gestrecht=false;
		m_Pos=new Rect(100,100,240,50);
		guiToken=GUI_Token.instance;
		MitteButtonText =new Label();
		m_TextAnzahl=0;
		hochButton=new Bildbutton();runterButton=new Bildbutton();
		hochButton.m_Bild=guiToken.runterButton;hochButton.m_Bild_h=guiToken.runterButton_h;hochButton.m_Repeat=true;hochButton.m_KlickIntervall=0.5f;
		runterButton.m_Bild=guiToken.hochButton;runterButton.m_Bild_h=guiToken.hochButton_h;
		runterButton.m_Repeat=true;runterButton.m_KlickIntervall=0.5f;
		MitteButton=guiToken.box;	
		Ueberschrift=new Label();
		}
	
	
	// elements to repaint the grid
	public virtual int Paint(){
		
		//malen
		Configuration();		
		//Mittebutton
		GUI.DrawTexture(MitteButtonGr,MitteButton);
        // Stays 0 unless a step happens this frame, so the caller can tell a change from no
        // change.
        int wausRichtung = 0;//1 oder -1 wenn sich der wert aendert aus welcher richtung
        return PaintPfeile(ref wausRichtung);

		
	}
    protected int PaintPfeile(ref int richtung)//1 oder -1 wenn sich der wert aendert aus welcher richtung
    {
        // Wert-ändern Durch OnMouseScroll
        float wY = 0;
        // The wheel is only read while the mouse is over the control, so other selectors on screen
        // are not affected.
        if (HF.MausRect(m_Pos))
            wY = Input.GetAxis("Mouse ScrollWheel");


        switch (m_Typ)
        {
            case 0:
            case 2:
            case 3:
                // Numeric types: the left button subtracts m_Intervall and the right button adds
                // it.
                if (hochButton.Paint())
                    if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                    {
                        m_Wert -= m_Intervall;
                        richtung = -1;
                    }
                if (runterButton.Paint())
                    if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                    {
                        m_Wert += m_Intervall;
                        richtung = 1;
                    }
                // Example with min 0, max 10, interval 5 and value 10: a right click gives 15.
                // Without rollover that is clamped to 10; with rollover it becomes 0.
                if (m_Ueberrolllen == false)
                {
                    if (m_Wert < m_MinWert)
                        m_Wert = m_MinWert;
                    if (m_Wert > m_MaxWert && m_MaxWert >= 0)
                        m_Wert = m_MaxWert;
                }
                else
                {
                    // Wrap-around; with no upper limit, dropping below the minimum keeps the
                    // value at m_MinWert.
                    if (m_Wert < m_MinWert)
                        m_Wert = m_MaxWert >= 0 ? m_MaxWert : m_MinWert;
                    if (m_Wert > m_MaxWert && m_MaxWert >= 0)
                        m_Wert = m_MinWert;
                }
                // A wheel step is always 1, not m_Intervall, and it clamps to the range even when
                // m_Ueberrolllen is set. m_Klicktime throttles it to one step per
                // m_KlickIntervall.
                if (Time.realtimeSinceStartup > m_Klicktime)
                    if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                    {
                        if (wY > 0)
                        {
                            m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                            m_Wert++;
                            richtung = 1;
                            if (m_Wert > m_MaxWert && m_MaxWert >= 0)
                                m_Wert = m_MaxWert;

                        }
                        else if (wY < 0)
                        {
                            m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                            m_Wert--;
                            richtung = -1;
                            if (m_Wert < m_MinWert)
                                m_Wert = m_MinWert;

                        }
                    }

                if (m_Typ == 2)
                {
                     // Type 2 overlays a Fader texture chosen by step index; for example, value 20
                     // with interval 5 draws Fader[4].
                     if (guiToken.Fader[m_Wert / m_Intervall] != null)
                        GUI.DrawTexture(MitteButtonGr, guiToken.Fader[m_Wert / m_Intervall]);
                }

                MitteButtonText.Paint();
                break;


            //TabButton
            case 1:
            case 4:
                // List types step by exactly 1 whatever m_Intervall is, because the value is an
                // index into m_Text.
                if (hochButton.Paint())
                    if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                    {
                        m_Wert -= 1;
                        richtung = -1;
                    }
                if (runterButton.Paint())
                    if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                    {
                        m_Wert += 1;
                        richtung = 1;
                    }
                // Adds a press-and-hold repeat on top of the buttons' own repeat. Holding for
                // m_PressedIntervall moves the state to pressed, and releasing either button
                // returns it to nothing.
                if (pressable == true)
                {
                    //Borders of repat
                    switch (pressedState)
                    {
                        case pressState.nothing:
                            if (hochButton.isPressed || runterButton.isPressed)
                            {
                                pressDelay = Time.realtimeSinceStartup + m_PressedIntervall;
                                pressedState = pressState.clicked;
                            }
                            break;
                        case pressState.clicked:
                            if (hochButton.isPressed || runterButton.isPressed)
                            {
                                if (Time.realtimeSinceStartup >= pressDelay)
                                    pressedState = pressState.pressed;
                            }
                            else
                                pressedState = pressState.nothing;
                            break;
                        case pressState.pressed:
                            if (hochButton.isPressed || runterButton.isPressed)
                            {
                                // If both buttons are held, hochButton takes priority and the
                                // value decreases.
                                if (hochButton.isPressed)
                                {
                                    if ((Time.realtimeSinceStartup > m_PressedTime))
                                        if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                                        {
                                            m_PressedTime = Time.realtimeSinceStartup + m_PressedIntervall;
                                            m_Wert -= 1;
                                            richtung = -1;
                                        }
                                }
                                else if (runterButton.isPressed)
                                    if ((Time.realtimeSinceStartup > m_PressedTime))
                                        if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                                        {
                                            m_PressedTime = Time.realtimeSinceStartup + m_PressedIntervall;
                                            m_Wert += 1;
                                            richtung = 1;
                                        }
                            }
                            else
                                pressedState = pressState.nothing;
                            break;
                    }
                }

                // List-type wheel steps are not bounded here; the shared clamp or wrap just below
                // handles them.
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    if (wY > 0)
                    {
                        if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                        {
                            m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                            m_Wert++;
                            richtung = 1;
                        }

                    }
                    else if (wY < 0)
                    {
                        if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
                        {
                            m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                            m_Wert--;
                            richtung = -1;
                        }
                    }
                }
                // Valid indices run from 0 to m_TextAnzahl-1. Example with 3 entries and rollover:
                // -1 becomes 2 and 3 becomes 0.
                if (m_Ueberrolllen == false)
                {
                    if (m_Wert < 0)
                        m_Wert = 0;
                    if (m_Wert >= m_TextAnzahl)
                        m_Wert = m_TextAnzahl - 1;
                }
                else
                {
                    if (m_Wert < 0)
                        m_Wert = m_TextAnzahl - 1;
                    if (m_Wert >= m_TextAnzahl)
                        m_Wert = 0;
                }
                MitteButtonText.Paint();
                break;
        }
        if (mit_Ueberschrift == true)
            Ueberschrift.Paint();

        return m_Wert;
    }
	
	/// <summary>
	/// Same drawing as Paint, but passes the caller's direction variable through. It is only
	/// written when a step happens, so the caller should reset it to 0 beforehand.
	/// </summary>
	public virtual int PaintSync(ref int richtung){
		Configuration();
		//Mittebutton
		GUI.DrawTexture(MitteButtonGr,MitteButton);
        return PaintPfeile(ref richtung);
	}
	
	/// <summary>
	/// rechts=true decrements and false increments, with the same clamp or wrap rules as the button
	/// paths in PaintPfeile. Type 2 has no case here, so it does not change.
	/// </summary>
	public void ElementPad(bool rechts){
		
		switch(m_Typ){
		case 0:
		case 3:
			// Dekrement
			if(rechts)
				m_Wert-=m_Intervall;
			// Inkrement
			if(!rechts)
				m_Wert+=m_Intervall;
			
			if(m_Ueberrolllen==false){
				if(m_Wert<m_MinWert)m_Wert=m_MinWert;
				if(m_Wert>m_MaxWert && m_MaxWert>=0)m_Wert=m_MaxWert;
			}else{
				if(m_Wert<m_MinWert)m_Wert=m_MaxWert>=0?m_MaxWert:m_MinWert;
				if(m_Wert>m_MaxWert && m_MaxWert>=0)m_Wert=m_MinWert;
			}
			break;
		case 1:
		case 4:
			// Dekrement
			if(rechts)
				m_Wert-=1;
			// Inkrement
			if(!rechts)
				m_Wert+=1;
			
			if(m_Ueberrolllen==false){
				if(m_Wert<0)m_Wert=0;
				if(m_Wert>=m_TextAnzahl)m_Wert=m_TextAnzahl-1;
			}else{
				if(m_Wert<0)m_Wert=m_TextAnzahl-1;
				if(m_Wert>=m_TextAnzahl)m_Wert=0;
			}
			break;
				
		}
	}
	//CalcRects
	protected virtual void Configuration(){
		   // Texte und Buttonfarbe
	   string wTextIst="";
	   // Leaves a square of side m_Pos.height at each end for the arrows. Example: the default
	   // rect (100,100,240,50) gives a center box at x 150 that is 140 wide.
	   MitteButtonGr=new Rect(m_Pos.xMin+m_Pos.height,m_Pos.yMin,m_Pos.width-m_Pos.height*2,m_Pos.height);
		switch(m_Typ){
		case 0:
		case 3:
			int wWert=m_Wert;
			// m_DeltaWert shifts only the displayed number; m_Wert itself is unchanged.
			if(m_DeltaWert!=0)
				wWert+=m_DeltaWert;
			wTextIst=wWert.ToString();
            if (m_Typ == 3 && BonusText!="")
                wTextIst= BonusText + " " + wTextIst;
			break;
		
		case 1:
		case 4:
			// Clamps a negative index before indexing m_Text. If the entry is the literal "leer",
			// it steps back one so that entry is not shown.
			if(m_Wert<0)
				m_Wert=0;
			wTextIst=m_Text[(int)m_Wert];
			// wenns am ende ist exakt die grenze erreicht schau ob leer kommt
			if(wTextIst=="leer")
				if(m_Wert>0)
					m_Wert-=1;
			wTextIst=m_Text[(int)m_Wert];
			break;
		}		
		
		MitteButtonText.m_Pos=MitteButtonGr;
		MitteButtonText.m_Farbe=Enums.Farbe.grau;
		if(m_Typ==0 || m_Typ==1 || m_Typ==2)MitteButton=guiToken.box;		
		if(m_Typ==3 || m_Typ==4)MitteButton=guiToken.boxTab;
		if(m_selektiert){
			MitteButtonText.m_Farbe=Enums.Farbe.grau;
			if(m_Typ==0 || m_Typ==1 || m_Typ==2 ||m_Typ==3 || m_Typ==4)MitteButton=guiToken.boxS;
		}
		
		
		MitteButtonText.m_Fontgr=m_Fontgr;
        // For types 0, 3 and 4 this text is replaced in the else branch below by wTextIst, so the
        // shown text includes m_DeltaWert and BonusText. Only the color set here remains.
        if (m_Typ==0 ||m_Typ == 3 || m_Typ==4) {MitteButtonText.m_Text=m_Wert.ToString();MitteButtonText.m_Farbe=Enums.Farbe.grau;}
		if (m_Typ==2) {
			MitteButtonText.m_Text="";
			MitteButtonText.m_Farbe=Enums.Farbe.grau;
			}
		else
		MitteButtonText.m_Text=wTextIst;
        // While input is blocked for this level, the hover textures are set equal to the normal
        // ones so the arrows show no highlight. The unblocked branch restores them on the next
        // frame.
        if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
        {

            switch (selectTyp)
            {
                case 0:
                case 1:
                case 2:
                    hochButton.m_Bild = guiToken.runterButton;
                    hochButton.m_Bild_h = guiToken.runterButton_h;
                    runterButton.m_Bild = guiToken.hochButton;
                    runterButton.m_Bild_h = guiToken.hochButton_h;
                    break;

                case 3:
                case 4:
                    hochButton.m_Bild = guiToken.runterButtonTab;
                    hochButton.m_Bild_h = guiToken.runterButtonTab_h;
                    runterButton.m_Bild = guiToken.hochButtonTab;
                    runterButton.m_Bild_h = guiToken.hochButtonTab_h;
                    if (!m_selektiert) MitteButton = guiToken.boxTab;
                    break;
            }
        }
        else
        {
            hochButton.m_Bild_h = hochButton.m_Bild;
            runterButton.m_Bild_h = runterButton.m_Bild;
        }

       
		// Both arrow buttons are squares as tall as the control, at its left and right edges.
		hochButton.m_Pos=new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.height,m_Pos.height);
		runterButton.m_Pos=new Rect(m_Pos.xMax-m_Pos.height,hochButton.m_Pos.yMin,m_Pos.height,m_Pos.height);
		Ueberschrift.m_Pos=m_Pos;
		// Places the caption directly above the control: its bottom edge is m_Pos.yMin and its
		// height is m_Pos.height/1.5, so a control 50 high gets a caption about 33 high.
		Ueberschrift.m_Pos.yMax-=m_Pos.height;
		Ueberschrift.m_Pos.yMin=Ueberschrift.m_Pos.yMax-m_Pos.height/1.5f;;
		Ueberschrift.m_Fontgr=m_Fontgr;
	}
}
