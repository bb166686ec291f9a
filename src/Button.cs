/*
 * Draws a text button whose backgrounds come from GUI_Token texture arrays indexed by m_Typ, with
 * m_selektiert choosing the plain or the selected set. Before each draw, Configuration writes
 * padding, backgrounds, text colours, font, word wrap and alignment into the shared GUI.skin, so
 * the style carries over to later users of that skin. Paint returns true on a click. A held repeat
 * button returns true at most once per m_KlickIntervall real-time seconds. A hidden button draws
 * nothing and returns false.
 */
using UnityEngine;

public class Button 
{
	
	public Rect m_Pos;
	
	public bool m_selektiert;
	
	public string m_Text;
	
	private GUI_Token gui_Token;
	public FontStyle m_FontStyle;
	
	public bool m_Repeat;
	public float m_KlickIntervall;
	private float m_Klicktime;
	
	public int m_Fontgr = 20;
	
	
	/// <summary>
	/// Holds an alligment value. forcedAligment, or an m_Typ of 19–23, overwrites it during
	/// Configuration, and the overwrite persists.
	/// </summary>
	public int m_Alligment; 
	
	public enum alligment{MiddleCenter = 0, UpperLeft = 1, MiddleLeft = 2, MiddleRight = 3, UpperRight = 4, UpperCenter= 5};
	
	public bool m_gestrecht = true;
	public bool m_Sichtbar = true;
	
	public int m_Typ;
	public int m_Ebene;

	// Names that callers give to m_Typ styles (numbers as the same kind of button uses elsewhere)
	// and to m_Ebene layers (1 is the popup layer).
	public static class TYPE { public const int BUTTON_DIALOG_SAISONWAHL = 18, BUTTON_HILFE_SCHLIESSE_HILFE = 66; }
	public static class Type { public const int Weiter = 57; }
	public static class Buttons { public const int ButtonText_mittigMitBgrund = 3, Bildbutton_meinButtonBG1_Text = 25; }
	public static class Buttontyp { public const int außen_schmal = 25; }
	public static class Wieso { public const int Einstellung = 1; }
	/// <summary>
	/// -1 means no override; any other value replaces m_Alligment on every Configuration call.
	/// </summary>
	public int forcedAligment = -1;
	
	public bool mitLinebreak = false;
	
	public int m_Padding = 0;
	
	public Button(){
		
	
		m_Repeat = false;
		m_KlickIntervall = 0.1f;
		
		
		m_Alligment = 0;
		m_gestrecht = false;
		m_Typ = 0;
		m_Ebene = 0;
		
		m_selektiert = false;
		
		gui_Token = GUI_Token.instance;
		
		m_Padding = 0;
		
	}
	
	/// <summary>
	/// A hidden button skips Configuration entirely, so the skin is left as the previous control
	/// set it.
	/// </summary>
	public bool Paint(){
		
		if(!m_Sichtbar){
			return false;
		}
		
		Configuration();
		
		if(m_Repeat){
		
			
			// With interval 0.1 and a held press first accepted at t=2.00, the next true comes
			// only after t=2.10.
			if(GUI.RepeatButton(m_Pos, m_Text) && Time.realtimeSinceStartup > m_Klicktime){
			
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			
				return true;
				
			}
			
		}
		else
		{
		
		
			if(GUI.Button(m_Pos, m_Text))
			{
				
				return true;
				
			}
			
		}
		return false;
		
	
	}
	
	private void Configuration(){
		
		Color Graytone = Color.black;
		Color Graytone2 = Color.black;
		
		GUI.skin.button.padding.left = 0;
		GUI.skin.button.padding.right = 0;
		
		// Unselected: normal text is 0.2 grey and hover text black. Types 30 and 50 use white, and
		// types 19–23 use white and are right-aligned. Types 24–29 change nothing.
		if(!m_selektiert){
			
		Graytone.r = 0.20f;
		Graytone.g = 0.20f;
		Graytone.b = 0.20f;
		Graytone.a = 1.0f;
			
		switch(m_Typ){
		case 24:
			break;
		case 25:
			break;
		case 26:
			break;
		case 27:
			break;
		case 28:
			break;
		case 29:
			break;
		case 30:	
		case 50:	
			Graytone = Color.white;
			Graytone2 = Color.white;
			break;
		case 19:
		case 20:
		case 21:
		case 22:
		case 23:		
			// Writes into the field itself, so the right alignment stays with the button after
			// this call.
			m_Alligment = (int)alligment.MiddleRight;
			Graytone = Color.white;
			Graytone2 = Color.white;
			break;
		}	
			
			
		
		
		GUI.skin.button.padding.left = m_Padding;
		GUI.skin.button.padding.right = m_Padding;
		// m_Typ indexes the GUI_Token arrays directly, so it must lie within their range.
		GUI.skin.button.normal.background = gui_Token.ButtonBG[m_Typ];
		GUI.skin.button.normal.textColor = Graytone;
		
		GUI.skin.button.hover.background = gui_Token.ButtonBG_h[m_Typ];
		GUI.skin.button.hover.textColor = Graytone2;
		
		GUI.skin.button.fontSize = m_Fontgr;
		GUI.skin.button.fontStyle = m_FontStyle;
		
		GUI.skin.button.active.background = gui_Token.ButtonBG_h[m_Typ];
		
		
		}else
		{
			
			// Selected: normal text defaults to 0.7 grey with black hover text. Types 3, 27 and 38
			// use 0.3 grey, and types 32 and 60 use black. Type 58 uses 0.7 grey with white hover
			// text. Types 19–23 and 30 use white, and type 25 keeps black.
			switch(m_Typ){
				
			case 3:	
			case 27:
			case 38:	
				Graytone.r = 0.30f;
				Graytone.g = 0.30f;
				Graytone.b = 0.30f;
				Graytone.a = 1.0f;
				break;
			case 19:
			case 20:
			case 21:
			case 22:
			case 23:		
				m_Alligment = (int)alligment.MiddleRight;
				Graytone = Color.white;
				Graytone2 = Color.white;
				break;	
			case 30:	
				Graytone = Color.white;
				Graytone2 = Color.white;
				break;
			case 32:
				Graytone = Color.black;
				Graytone2 = Color.black;
				break;
			case 60:
				Graytone = Color.black;
				Graytone2 = Color.black;
				break;
			case 58:
				Graytone.r = 0.7f;
				Graytone.g = 0.7f;
				Graytone.b = 0.7f;
				Graytone.a = 1.0f;
				Graytone2 = Color.white;
				break;
			case 25:
				break;
			default:
				Graytone.r = 0.7f;
				Graytone.g = 0.7f;
				Graytone.b = 0.7f;
				Graytone.a = 1.0f;
				break;	
			}
			
			GUI.skin.button.padding.left = m_Padding;
			GUI.skin.button.padding.right = m_Padding;
			
			GUI.skin.button.normal.background = gui_Token.ButtonBG_sel_BG[m_Typ];
			GUI.skin.button.normal.textColor = Graytone;
			
			GUI.skin.button.hover.background = gui_Token.ButtonBG_sel_BG_h[m_Typ];
			GUI.skin.button.hover.textColor = Graytone2;
			
			GUI.skin.button.fontSize = m_Fontgr;
			GUI.skin.button.fontStyle = m_FontStyle;
			
				
			GUI.skin.button.active.background = gui_Token.ButtonBG_sel_BG[m_Typ];
			GUI.skin.button.active.textColor = Graytone;
			
			if(mitLinebreak){
				GUI.skin.button.wordWrap = true;
			}else{
				GUI.skin.button.wordWrap = false;
			}
		
		GUI.skin.button.wordWrap = true;
		}
		
		
		GUI.skin.button.font = gui_Token.fontT;
		
		// While main-screen input is blocked, layer-0 buttons show no hover or press change; other
		// layers keep their feedback.
		if(Main_Grafik.BlockMainScreenInput  && m_Ebene == 0 ){
			GUI.skin.button.hover.background = GUI.skin.button.normal.background;
			GUI.skin.button.hover.textColor = GUI.skin.button.normal.textColor;
			GUI.skin.button.active.background =GUI.skin.button.normal.background;
			GUI.skin.button.active.textColor =GUI.skin.button.normal.textColor;
		}
		
		if(forcedAligment != -1){
			m_Alligment = forcedAligment;
		}
		
		// Values outside 0–5 leave the skin's previous alignment in place.
		switch(m_Alligment){
			
			
		case (int)alligment.MiddleCenter:
			GUI.skin.button.alignment = TextAnchor.MiddleCenter;
			break;
		case (int)alligment.UpperLeft:
			GUI.skin.button.alignment = TextAnchor.UpperLeft;
			break;
		case (int)alligment.MiddleLeft:
			GUI.skin.button.alignment = TextAnchor.MiddleLeft;
			break;
		case (int)alligment.MiddleRight:
			GUI.skin.button.alignment = TextAnchor.MiddleRight;
			break;
		case (int)alligment.UpperRight:
			GUI.skin.button.alignment = TextAnchor.UpperRight;
			break;
		case (int)alligment.UpperCenter:
			GUI.skin.button.alignment = TextAnchor.UpperCenter;
			break;
		}
		
	}
	
}
