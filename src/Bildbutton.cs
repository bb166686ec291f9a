/*
 * Draws an image button. Before each draw, Configuration writes its textures, text colours,
 * alignment and fonts into the shared GUI.skin, so each call restyles whatever is drawn after it.
 * Paint returns true on any click. PaintKlick returns 1 or 2 depending on whether mouse button 0
 * or 1 was released. With mitText the caption goes into a separate Label and the button's own text
 * is emptied. With m_Repeat, a held button fires at most once per m_KlickIntervall seconds of real
 * time.
 */
using UnityEngine;
using System;

public class Bildbutton 
{
	// Name that callers give to the m_Ebene layer of buttons on popup dialogs.
	public enum BUTTONEBENEN { BottomButtonsPaused = 1 }
	// Button style of the overview lists' buttons, as the twin screens (PCDialog_Statistik_Werte) write it.
	public enum PfeilTyp { uebersichtBG = 25 }

	public Rect m_Pos;
	public Texture2D m_Bild;
	public Texture2D m_Bild_h;
	public Texture2D m_Bild_s;
	public String m_Text;
	public bool m_TextUnten;
    public bool m_TextimButton = false;
	public int m_Fontgr = 24;
	
	protected GUI_Token aqp;
	
	public bool m_Repeat;
	public float m_KlickIntervall;
	/// <summary>
	/// Real time before which a held repeat button is ignored. It starts at 0, so the first press
	/// fires at once.
	/// </summary>
	private float m_Klicktime;
	
	public bool m_selektiert;
	
	public Texture2D labelHintergrund;
	
	public bool mitText = false;
	public Label Text;
	
	public int m_textFarbe;
	
	public bool nurZeichnen;
	
	public Font fontIntro;
	
	public bool m_Sondertyp = false;
	/// <summary>
	/// Set when mouse button 0 goes down with HF.MausRect(m_Pos) true, and cleared when button 0
	/// comes up.
	/// </summary>
	public bool isPressed = false;
	
	
	public Bildbutton(){
		
		m_Text = "";
		m_KlickIntervall = 0.1f;
		m_Repeat = false;
		
		m_selektiert = false;
		
		aqp = GUI_Token.instance;
		
		Text =  new Label();
		
	}
	
	/// <summary>
	/// Returns 0 without a click, 1 when the click came with mouse button 0 released in this event,
	/// and 2 with button 1. With nurZeichnen it only draws m_Bild and returns 0.
	/// </summary>
	public int PaintKlick(){
		
		int returnWert = 0;
		
		Configuration();
		
		string Temptext = m_Text;
		
		if(mitText){
			
			
			Text.m_Text = m_Text;
			
			Text.m_Pos = m_Pos;
			// The caption sits in a 25-pixel strip directly under the button; a button at y
			// 100–160 gives a label at y 160–185.
			Text.m_Pos.yMin = m_Pos.yMax;
			Text.m_Pos.yMax = Text.m_Pos.yMin + 25;
			
			// Emptied so the caption is not drawn a second time as button text.
			Temptext ="";
			Text.Paint();
			
			}
		
		
		if(nurZeichnen){
		GUI.DrawTexture(m_Pos, m_Bild);
		return 0;
		}
		
		if(m_Repeat){
		
			
			// Both conditions must hold: with interval 0.1 and a press accepted at t=5.00, the
			// next accepted press comes only after t=5.10.
			if(GUI.RepeatButton(m_Pos, Temptext) && Time.realtimeSinceStartup > m_Klicktime){
			
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			
			
				if(Input.GetMouseButtonUp(0)){ //links
				
					return 1;
					
				} 
				
				if(Input.GetMouseButtonUp(1)){ //rechts
				
					return 2;
				
				} 
			}
				
			
		}
		else{
		
		if(Input.GetMouseButtonDown(0) && HF.MausRect(m_Pos)) //links
		{
			isPressed = true;
		} 
			
			
		if(GUI.Button(m_Pos, Temptext))
		{
		   if(Input.GetMouseButtonUp(0)) //links
			{
				return 1;
			} 
			
			if(Input.GetMouseButtonUp(1)){ //rechts
			
				return 2;
			
			} 
		}			
			
		}

        // Reached only when no click was returned earlier; a release of button 0 then clears
        // isPressed.
        if(isPressed && Input.GetMouseButtonUp(0))
        {
            isPressed = false;
        }

        return returnWert;
	
	}
	
	/// <summary>
	/// Unlike PaintKlick, returns true for any click without checking which mouse button was used,
	/// and can place the caption inside the button.
	/// </summary>
	public bool Paint(){
		
		Configuration();
		
		string Temptext = m_Text;
		
		if(mitText){
		
		
		Text.m_Text = m_Text;
		 
		 Text.m_Pos = m_Pos;
		// Inside the button the caption fills the strip from 35 to 10 pixels above the bottom
		// edge; with m_Sondertyp it keeps the full button rect. It is painted only at the end,
		// over the button, and not in a frame where a click returned early.
		if(m_TextimButton){ 
            if(!m_Sondertyp)
            {
                Text.m_Pos.yMin = m_Pos.yMax - 35f;
                Text.m_Pos.yMax = m_Pos.yMax - 10f;
            }

            Text.m_Alligment = TextAnchor.MiddleCenter;
		}else{

            Text.m_Pos.yMin = m_Pos.yMax;
            Text.m_Pos.yMax = Text.m_Pos.yMin + 25;

            Text.Paint();
		}
		
		Temptext ="";
		}
		
		
		if(nurZeichnen){
		GUI.DrawTexture(m_Pos, m_Bild);
		return false;
		}
		
		if(m_Repeat){
			
			
			if(GUI.RepeatButton(m_Pos, Temptext) && Time.realtimeSinceStartup > m_Klicktime){
			
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			
				return true;
				
			}
			
		}
		else{
		
            if(Input.GetMouseButtonDown(0) && HF.MausRect(m_Pos))
            {
                isPressed = true;
            }
            
			if(GUI.Button(m_Pos, Temptext))
			{
				return true;
			}
					
		}
		
        if(isPressed && Input.GetMouseButtonUp(0))
        {
            isPressed = false;
        }

        if (mitText){ 
        	if (m_TextimButton){              
                Text.Paint();
			}
		}
		return false;
	
	}
	
	/// <summary>
	/// Selected buttons prefer m_Bild_s over m_Bild, and hover and active reuse the normal texture
	/// when m_Bild_h is null. m_textFarbe 0, 1 and 2 pick white, black and grey text; any other
	/// value leaves the skin colours as they were.
	/// </summary>
	private void Configuration(){
		
		if(m_selektiert){
			
			if(m_Bild_s == null){
				GUI.skin.button.normal.background = m_Bild;
			}
			else{
				GUI.skin.button.normal.background = m_Bild_s;
			}
				if(m_Bild_h == null){
				GUI.skin.button.hover.background = GUI.skin.button.normal.background;
				GUI.skin.button.active.background = GUI.skin.button.normal.background;
			}
			else{
				GUI.skin.button.hover.background = m_Bild_h;
				GUI.skin.button.active.background = m_Bild_h;
			}
			
			
		}
		else{
		
		
			GUI.skin.button.normal.background = m_Bild;
			
			if(m_Bild_h == null){
				GUI.skin.button.hover.background = m_Bild;
				GUI.skin.button.active.background = m_Bild;
			}
			else{
				GUI.skin.button.hover.background = m_Bild_h;
				GUI.skin.button.active.background = m_Bild_h;
			}
			
		}
		
		switch(m_textFarbe){
			case 0:
				GUI.skin.button.normal.textColor = Color.white;
				GUI.skin.button.hover.textColor = Color.white;
				GUI.skin.button.active.textColor = Color.black;
				Text.m_Farbe = Enums.Farbe.weiss;
				break;
			case 1:
				GUI.skin.button.normal.textColor = Color.black;
				GUI.skin.button.hover.textColor = Color.black;
				GUI.skin.button.active.textColor = Color.white;
				


                GUI.skin.label.normal.textColor = Color.black;
                GUI.skin.label.hover.textColor = Color.white;

                Text.m_Farbe = Enums.Farbe.schwarz;
				break;
			case 2:
				GUI.skin.button.normal.textColor = Color.grey;
				GUI.skin.button.hover.textColor = Color.grey;
				GUI.skin.button.active.textColor = Color.grey;

                GUI.skin.label.normal.textColor = Color.grey;
                GUI.skin.label.hover.textColor = Color.grey;

                Text.m_Farbe = Enums.Farbe.grau;
				break;
		}
		
		if(m_TextUnten){
			GUI.skin.button.alignment = TextAnchor.LowerCenter;
			Text.m_Alligment = TextAnchor.LowerCenter;

		}else{
			
            GUI.skin.button.alignment = TextAnchor.MiddleCenter;
            Text.m_Alligment = TextAnchor.MiddleCenter;

		}
		
		// The GUI_Token font wins; fontIntro is used only when aqp is null.
		if(aqp != null){
		GUI.skin.label.font = aqp.fontT;
		}
		else if(fontIntro != null){
			GUI.skin.label.font = fontIntro;
			Text.fontIntro = fontIntro;
		}
		
		GUI.skin.label.fontSize = m_Fontgr;
		
		Text.m_Fontgr = m_Fontgr;
		
	}
	
}
