using System;
using UnityEngine;

/// <summary>
/// Single-line text field with an optional heading label, a special-character filter, and a numeric
/// mode that falls back to the last value that parsed.
/// </summary>
public class Textfield
{
	public Rect m_Pos;         // Position der Box
	public string m_Text;      // der Iputtext
	public int m_paddingleft;  // = 10  als Abstand nach links Textrand
	public int m_max_Zeichen;  // = 50 Maximale Länge des Textfeldes
	public int m_Fontgr = 24;		// FontGröße	
	public UnityEngine.Color m_TextColor;
	private GUI_Token guiToken;
	

	/// <summary>
	/// Switching numeric mode on draws and validates at once, so set it only during OnGUI.
	/// </summary>
	public bool m_isNumeric
    {
		get { return numeric; }
		set 
		{
			numeric = value;
			if (numeric) 
			{ 
				validateNumericInput();
			}
		}
	}

	public bool mit_Ueberschrift;  // true Value = Überschrift = Label
	public Label Ueberschrift;
	private bool numeric;

	// fuer Int Kommazahlen nicht erlaubt
	public bool m_MakeFloat;  // für float erlaubt, für false int

	// Hier die letzten gültigen Zahlenwerte speichern
	private int lastValidInt;
	private float lastValidFloat;

	// Konstruktor			
	public Textfield()
	{	
		m_paddingleft = 10;
		m_Text = "";
		m_max_Zeichen = 50;
		m_TextColor = UnityEngine.Color.gray;
		guiToken = GUI_Token.instance;
		Ueberschrift = new Label();
	}

	/// <summary>
	/// Enter is read before Paint, because the text field can use the key event once it has focus.
	/// </summary>
	public string PaintCheck(ref bool enterPressed)
	{
		Event currentEvent = Event.current;

		// Enter (Return) wurde gedrückt
		if (currentEvent.type == EventType.KeyDown)
		{
			if (currentEvent.keyCode == KeyCode.Return || currentEvent.keyCode == KeyCode.KeypadEnter)
			{
				enterPressed = true;
			}
		}

		return Paint();
	}

	// Hier wird das Paint ausgelagert , man kann im Textfield dann wieder Abfragen mit zb. if(m_Eingabe.Paint() == "xyz")
	public string Paint()
	{
		// This returns the edited text but never writes it to m_Text. The caller has to assign the
		// result back, or the input is lost on the next frame.
		string ret = m_Text;
		if (mit_Ueberschrift)
		{
			Ueberschrift.Paint();
		}

		Configuration();


		if (!numeric)
        {
			// Filtering happens before drawing, so a typed character is replaced only on the next
			// pass.
			ret = validateSonderZeichen();
			ret = GUI.TextField(m_Pos, ret);
		}
        else
        {
		   ret = validateNumericInput();
		}

		// A value of 0 for m_max_Zeichen means no limit.
		if (ret.Length > m_max_Zeichen && m_max_Zeichen != 0)
		{
			ret = ret.Substring(0, m_max_Zeichen);
		}
		return ret;
	}



	private string validateSonderZeichen() 
	{

		m_Text.Replace("\"", "");
		// Ersetze ungültige Zeichen im Suchtext
		string retVal=ReplaceUnwantedCharacters(m_Text, new char[] { '<', '>', ':', '"', '/', '\\' },'_');

		return retVal;
	}

	/// <summary>
	/// Applies one Replace per character. An empty array returns the input unchanged.
	/// </summary>
	static string ReplaceUnwantedCharacters(string input, char[] unwantedChars, char replacementChar)
	{
		foreach (char unwantedChar in unwantedChars)
		{
			input = input.Replace(unwantedChar, replacementChar);
		}
		return input;
	}




	/// <summary>
	/// Draws the numeric field, strips '€', spaces and '.', then parses. Because '.' is stripped,
	/// "1.500" becomes 1500. In float mode only a comma can serve as the decimal separator, and
	/// only if the current culture accepts it.
	/// </summary>
	private string validateNumericInput()
    {

		string input = m_Text;


		// Focus is forced onto this control every frame, so only one numeric field per screen can
		// keep focus.
		GUI.SetNextControlName("myTextField");

		// Wenn nicht komplett gelöscht wurde schaue ob es neue int sind, falls nicht nimm die zwischenletzte Valide zahl als Input
		string ret = GUI.TextField(m_Pos, input);
		GUI.FocusControl("myTextField");

		ret = ret.Replace("€", "");
		ret = ret.Replace(" ", "");
		ret = ret.Replace(".", "");

		if (!m_MakeFloat)
        {
			int temp = 0;
			// An empty string fails to parse, so deleting everything brings back the last valid
			// value. That value starts at 0.
			if (!int.TryParse(ret, out temp))
			{
				// nicht erfolgreich, verwende den letzten gültigen Wert
				ret = lastValidInt.ToString() ?? "";
				input = ret;
				m_Text = input;
				// A second field is drawn in the same rectangle to show the restored value in this
				// frame.
				GUI.TextField(m_Pos, input);
			}
            else
            {
				lastValidInt = temp; 
			}

		}
        else
        {
			float temp = 0.0f;
			if (!float.TryParse(ret, out temp))
			{   // nicht erfolgreich, verwende den letzten gültigen Wert
				ret = lastValidFloat.ToString() ?? "";
				input = ret;
				m_Text = input;
				GUI.TextField(m_Pos, input);
			}
			else { lastValidFloat = temp; }
		}
		return ret;
	}



	/// <summary>
	/// Overwrites the shared GUI.skin.textField style for all later fields.
	/// </summary>
	private void Configuration()
	{
		GUI.skin.textField.normal.background = guiToken.TextBG;
		GUI.skin.textField.hover.background = guiToken.TextBG_h;
		GUI.skin.textField.active.background = guiToken.TextBG;
		GUI.skin.textField.focused.background = guiToken.TextBG_f;

		GUI.skin.textField.normal.textColor = Color.black;
		GUI.skin.textField.active.textColor = Color.black;
		GUI.skin.textField.hover.textColor = Color.black;
		GUI.skin.textField.focused.textColor = m_TextColor;

		GUI.skin.textField.padding.left = m_paddingleft;
		GUI.skin.textField.alignment = TextAnchor.MiddleLeft;
		GUI.skin.textField.font = guiToken.fontT;
		GUI.skin.textField.fontSize = m_Fontgr;

		Ueberschrift.m_Pos = m_Pos;
		// The heading sits directly above the field with two thirds of its height. Example: field
		// y 200 to 250 gives a label from y≈116.7 to 150.
		Ueberschrift.m_Pos.yMax = Ueberschrift.m_Pos.yMax - m_Pos.height;
		Ueberschrift.m_Pos.yMin = Ueberschrift.m_Pos.yMax - m_Pos.height / 1.5f;
	} // Configuration
} // Textfield
