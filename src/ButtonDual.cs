/*
 * Draws a button with an empty caption and two Labels over it, m_Text on the left and m_Text2 on
 * the right. Its backgrounds come from GUI_Token's dual-button arrays indexed by m_Typ.
 * Configuration first positions and colours the labels, then writes backgrounds, colours and font
 * into the shared GUI.skin. Paint draws the button and then both labels, so the texts sit on top.
 * With m_aktiviert false the button looks grey but still reports clicks.
 */
using UnityEngine;

public class ButtonDual 
{
	
	public Rect m_Pos;
	
	public bool m_selektiert;
	/// <summary>
	/// Set true by the constructor; false switches to the grey look.
	/// </summary>
	public bool m_aktiviert;
	
	public string m_Text;
	public string m_Text2;
	
	public Label Text1;
	public Label Text2;
	
	private GUI_Token gui_Token;
	public FontStyle m_FontStyle;
	
	public bool m_Repeat;
	public float m_KlickIntervall;
	private float m_Klicktime;
	
	public int m_Fontgr = 20;
	
	public int m_Alligment; 
	
	public enum alligment{MiddleCenter = 0, UpperLeft = 1, MiddleLeft = 2, MiddleRight = 3, UpperRight = 4, UpperCenter= 5};
	
	public bool m_gestrecht = true;
	public bool m_Sichtbar = true;
	
	public int m_Typ;
	public int m_Ebene;
	public int forcedAligment = -1;
	
	public ButtonDual(){
		
		
		m_aktiviert = true;
		
	
		m_Repeat = false;
		m_KlickIntervall = 0.1f;
		
		
		m_Alligment = 0;
		m_gestrecht = false;
		m_Typ = 0;
		m_Ebene = 0;
		
		m_selektiert = false;
		
		gui_Token = GUI_Token.instance;
		
		InitLabels();
		
	}
	
	private void InitLabels(){
	
		Text1 = new Label();
		Text2 = new Label();
	
	}
	
	public bool Paint(){
		
		// The result is held rather than returned at once, so both labels are painted even in a
		// frame with a click.
		bool returnWert = false;
		
		if(!m_Sichtbar){
			return false;
		}
		
		Configuration();
		
		if(m_Repeat){
		
			
			if(GUI.RepeatButton(m_Pos, "") && Time.realtimeSinceStartup > m_Klicktime){
			
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			
				returnWert = true;
				
			}
			
		}
		else
		{
		
		
			if(GUI.Button(m_Pos, ""))
			{
				
				returnWert = true;
				
			}
			
		}
		
		
		Text1.Paint();
		Text2.Paint();
		
	
		return returnWert;
		
	}
	
	private void ConfigurationLabels(){
		// Only type 0 sets label styles and positions. Other types keep whatever was last set on
		// Text1 and Text2.
		if(m_Typ ==0 ){
		Text1.m_Farbe = Enums.Farbe.schwarz;
		Text1.m_Fontgr = 16;
		Text1.m_FontStyle = FontStyle.Bold;
		Text1.m_Alligment = TextAnchor.MiddleLeft;
		
		Text2.m_Farbe = Enums.Farbe.weiss;
		Text2.m_Fontgr = 16;
		Text2.m_FontStyle = FontStyle.Bold;
		Text2.m_Alligment = TextAnchor.MiddleRight;
		
		Text1.m_Pos = m_Pos;
		// Both labels span the whole button, inset 20 pixels on their text's side. A button at x
		// 100–400 gives a left label at 120–400 and a right label at 100–380.
		Text1.m_Pos.xMin += 20;
		
		Text2.m_Pos = m_Pos;
		Text2.m_Pos.xMax += -20;
		}
		
		// Runs after the type styling, so the grey overrides the label colours.
		if(!m_aktiviert){
			Text1.m_Farbe = Enums.Farbe.dunkelgrau;
			Text2.m_Farbe = Enums.Farbe.dunkelgrau;
		}
		
		Text1.m_Text = m_Text;
		Text2.m_Text = m_Text2;
		
	}
	
	private void Configuration(){
		
		
		ConfigurationLabels();
		
		Color Graytone = Color.black;
		Color Graytone2 = Color.black;
		
		// Checks three states in order: inactive, then unselected, then selected. Inactive uses
		// the selected-state textures with 0.7 grey text at 0.7 alpha. The unselected and selected
		// branches write identical values.
		if(!m_aktiviert){
			
			Graytone.r = 0.7f;
		Graytone.g = 0.7f;
		Graytone.b = 0.7f;
		Graytone.a = 0.7f;	
			
		GUI.skin.button.normal.background = gui_Token.ButtonDualBG_sel_BG[m_Typ];
		GUI.skin.button.normal.textColor = Graytone;
		
		
		// During the video popup, hover uses the normal texture, so the button shows no hover
		// change.
		if(Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Video){ 
			GUI.skin.button.hover.background = gui_Token.ButtonDualBG_sel_BG[m_Typ];
        }
        else
        {
            GUI.skin.button.hover.background = gui_Token.ButtonDualBG_sel_BG_h[m_Typ];
        }
				
		
		GUI.skin.button.hover.textColor = Graytone2;
		
		GUI.skin.button.fontSize = m_Fontgr;
		GUI.skin.button.fontStyle = m_FontStyle;
		
		
		GUI.skin.button.active.background = gui_Token.ButtonDualBG_sel_BG[m_Typ];
		GUI.skin.button.active.textColor = Graytone;
		
		}else if(!m_selektiert){
		
			Graytone.r = 1.0f;
		Graytone.g = 1.0f;
		Graytone.b = 1.0f;
		Graytone.a = 1.0f;	
			
		GUI.skin.button.normal.background = gui_Token.ButtonDualBG[m_Typ];
		GUI.skin.button.normal.textColor = Graytone;
		
		if(Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Video){ 
			GUI.skin.button.hover.background = gui_Token.ButtonDualBG[m_Typ];
        }
        else
        {
             GUI.skin.button.hover.background = gui_Token.ButtonDualBG_h[m_Typ];
        }
		
		GUI.skin.button.hover.textColor = Graytone2;
		
		GUI.skin.button.fontSize = m_Fontgr;
		GUI.skin.button.fontStyle = m_FontStyle;
		
		
		GUI.skin.button.active.background = gui_Token.ButtonDualBG[m_Typ];
		GUI.skin.button.active.textColor = Graytone;
		
		}else
		{
			
		
		
		Graytone.r = 1.0f;
		Graytone.g = 1.0f;
		Graytone.b = 1.0f;
		Graytone.a = 1.0f;
		
		
		
		GUI.skin.button.normal.background = gui_Token.ButtonDualBG[m_Typ];
		GUI.skin.button.normal.textColor = Graytone;
		
		
		if(Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Video){ 
			GUI.skin.button.hover.background = gui_Token.ButtonDualBG[m_Typ];
		}
        else
        {
            GUI.skin.button.hover.background = gui_Token.ButtonDualBG_h[m_Typ];
        }
		
		GUI.skin.button.hover.textColor = Graytone2;
		
		GUI.skin.button.fontSize = m_Fontgr;
		GUI.skin.button.fontStyle = m_FontStyle;
		
		
		GUI.skin.button.active.background = gui_Token.ButtonDualBG[m_Typ];
		GUI.skin.button.active.textColor = Graytone;
		
		
		}
		
		
		GUI.skin.button.font = gui_Token.fontT;
		
		
		// Same rule as in Button: while input is blocked, layer-0 buttons lose their hover and
		// press feedback.
		if(Main_Grafik.BlockMainScreenInput  && m_Ebene == 0 ){
			GUI.skin.button.hover.background = GUI.skin.button.normal.background;
			GUI.skin.button.hover.textColor = GUI.skin.button.normal.textColor;
			GUI.skin.button.active.background =GUI.skin.button.normal.background;
			GUI.skin.button.active.textColor =GUI.skin.button.normal.textColor;
		}
		
	}
	
}
