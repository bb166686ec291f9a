/*
 * Draws an editable multi-line box, or a masked password field, with Unity's immediate-mode GUI
 * and returns the edited text after filtering and length limiting. Each Paint call first restyles
 * the shared GUI.skin.textArea through Configuration and then draws the control from m_Text. It
 * then strips characters according to m_mitSonderzeichen and nurZahlen and writes the result back
 * to m_Text, so the next call starts from it.
 */
using System;
using UnityEngine;

public class Textarea
{
	public Rect m_Pos;         // Position der Box
	/// <summary>
	/// Zero disables truncation in Paint; any positive value cuts the text to that many characters.
	/// </summary>
	public int m_MaxZeichen;   // Maximale Länge des Textfeldes
	public bool m_mitSonderzeichen; // erlaubt Sonderzeichen
	/// <summary>
	/// When set, Paint applies the punctuation filter whatever m_mitSonderzeichen says, and also
	/// strips letters and some symbols from the returned string.
	/// </summary>
	public bool nurZahlen;
	public bool m_Passwort;    // false nichts true Sternchen
	public string m_Text;      // der Iputtext
	public int m_Fontgr = 25;		// FontGröße	
	/// <summary>
	/// Only 0 and 1 choose a color scheme in Configuration; other values keep the skin's previous
	/// backgrounds and text colors.
	/// </summary>
	public int m_Typ;			// Textfarbenänderung

	// Fonttype nicht änderbar   Cambria = tr.fontT

	private GUI_Token guiToken;

	public Textarea()
	{
		m_Typ = 0;     // 0 ist schwarz, 1 weiß
		m_Text = "";   // Textbox wird leer erstellt
		m_Pos = new Rect(100, 100, 250, 50);
		m_MaxZeichen = 255;
		m_mitSonderzeichen = false;
		m_Passwort = false;
		// The singleton is read once here, so GUI_Token.instance has to exist before a Textarea is
		// constructed.
		guiToken = GUI_Token.instance;
	}

	public string Paint()
	{
		string ret;
		ret = m_Text;
		this.Configuration();
		if (m_Passwort)
		{
			// The mask character is '*'; the field still edits the plain text held in m_Text.
			ret = GUI.PasswordField(m_Pos, ret, "*"[0]);
		}
		else
		{
			ret = GUI.TextArea(m_Pos, ret);
		}

		if (!m_mitSonderzeichen || nurZahlen)
		{
			ret = ret.Replace(":", "");
			ret = ret.Replace(".", "");
			ret = ret.Replace(";", "");
			ret = ret.Replace("#", "");
			ret = ret.Replace("<", "");
			ret = ret.Replace(">", "");
			ret = ret.Replace("*", "");
			ret = ret.Replace(",", "");
		}

		// Example: with m_MaxZeichen 5 and typed input "ab.cdefg", the filter above gives
		// "abcdefg" and this cut gives "abcde".
		if (ret.Length > m_MaxZeichen && m_MaxZeichen != 0)
		{
			ret = ret.Substring(0, m_MaxZeichen);
		}

		// m_Text is saved before the digit filter below, so letters typed into a nurZahlen box
		// stay in the box and only the returned string loses them: "12a3" is kept, "123" is
		// returned. Characters in neither list, such as space, '+' or '%', pass through.
		m_Text = ret;
		if (nurZahlen)
		{
			ret = ret.Replace("?", "");
			ret = ret.Replace("=", "");
			ret = ret.Replace(")", "");
			ret = ret.Replace("(", "");
			ret = ret.Replace("/", "");
			ret = ret.Replace("&", "");
			ret = ret.Replace("$", "");
			ret = ret.Replace("§", "");
			ret = ret.Replace("!", "");
			ret = ret.Replace("°", "");
			ret = ret.Replace("^", "");
			ret = ret.Replace("'", "");
			ret = ret.Replace("-", "");
			ret = ret.Replace("_", "");
			ret = ret.Replace("a", "");
			ret = ret.Replace("b", "");
			ret = ret.Replace("c", "");
			ret = ret.Replace("d", "");
			ret = ret.Replace("e", "");
			ret = ret.Replace("f", "");
			ret = ret.Replace("g", "");
			ret = ret.Replace("h", "");
			ret = ret.Replace("i", "");
			ret = ret.Replace("j", "");
			ret = ret.Replace("k", "");
			ret = ret.Replace("l", "");
			ret = ret.Replace("m", "");
			ret = ret.Replace("n", "");
			ret = ret.Replace("o", "");
			ret = ret.Replace("p", "");
			ret = ret.Replace("q", "");
			ret = ret.Replace("r", "");
			ret = ret.Replace("s", "");
			ret = ret.Replace("t", "");
			ret = ret.Replace("u", "");
			ret = ret.Replace("v", "");
			ret = ret.Replace("w", "");
			ret = ret.Replace("x", "");
			ret = ret.Replace("y", "");
			ret = ret.Replace("z", "");
			ret = ret.Replace("ä", "");
			ret = ret.Replace("ö", "");
			ret = ret.Replace("ü", "");
			ret = ret.Replace("A", "");
			ret = ret.Replace("B", "");
			ret = ret.Replace("C", "");
			ret = ret.Replace("D", "");
			ret = ret.Replace("E", "");
			ret = ret.Replace("F", "");
			ret = ret.Replace("G", "");
			ret = ret.Replace("H", "");
			ret = ret.Replace("I", "");
			ret = ret.Replace("J", "");
			ret = ret.Replace("K", "");
			ret = ret.Replace("L", "");
			ret = ret.Replace("M", "");
			ret = ret.Replace("N", "");
			ret = ret.Replace("O", "");
			ret = ret.Replace("P", "");
			ret = ret.Replace("Q", "");
			ret = ret.Replace("R", "");
			ret = ret.Replace("S", "");
			ret = ret.Replace("T", "");
			ret = ret.Replace("U", "");
			ret = ret.Replace("V", "");
			ret = ret.Replace("W", "");
			ret = ret.Replace("X", "");
			ret = ret.Replace("Y", "");
			ret = ret.Replace("Z", "");
			ret = ret.Replace("Ä", "");
			ret = ret.Replace("Ö", "");
			ret = ret.Replace("Ü", "");
		}
		return ret;
	}

	private void Configuration()
	{
		// These settings write to the global skin style, so they persist for text areas drawn
		// later until something changes them again.
		GUI.skin.textArea.wordWrap = true;
		Color c = new Color();
		c.r = 0.4f;
		c.g = 0.4f;
		c.b = 0.4f;
		c.a = 1;
		GUI.skin.textArea.margin.left = 8;
		GUI.skin.textArea.padding.left = 8;
		switch (m_Typ)
		{

			case 0: // Normale Textbox
				{
					c = Color.black;
					GUI.skin.textArea.normal.background = guiToken.TextBG;
					GUI.skin.textArea.normal.textColor = c;

					GUI.skin.textArea.hover.background = guiToken.TextBG_h;
					GUI.skin.textArea.hover.textColor = c;

					GUI.skin.textArea.active.background = guiToken.TextBG_h;
					GUI.skin.textArea.active.textColor = c;

					GUI.skin.textArea.focused.background = guiToken.TextBG_h;
					GUI.skin.textArea.focused.textColor = Color.blue;
					break;
				}

			case 1:  // Textbox mit weißer Schrift
				{
					c.r = 1;
					c.g = 1;
					c.b = 1;
					c.a = 1;
					GUI.skin.textArea.normal.background = guiToken.TextBG;
					GUI.skin.textArea.normal.textColor = c;

					GUI.skin.textArea.hover.background = guiToken.TextBG_h;
					GUI.skin.textArea.hover.textColor = c;

					GUI.skin.textArea.active.background = guiToken.TextBG_h;
					GUI.skin.textArea.active.textColor = c;

					GUI.skin.textArea.focused.background = guiToken.TextBG_h;
					GUI.skin.textArea.focused.textColor = Color.white;
					break;
				}

		}
		// The font size is applied after the switch, so it holds for every m_Typ value.
		GUI.skin.textArea.fontSize = m_Fontgr;
	} // Configuration

} // Textarea
