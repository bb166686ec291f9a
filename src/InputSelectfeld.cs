/*
 * Draws a stepper control with a decrementing button on the left, an incrementing one on the right
 * and a middle area between them. It is driven once per GUI frame by Paint, PaintSync or
 * PaintKlickbar, and each of these first calls Configuration to lay out the rectangles and build
 * the middle text. Type 4 steps an index m_Wert through the strings in m_Text. Type 3 shows a
 * number held in hiddenValue or hiddenFloatValue; through PaintKlickbar, a click on the middle
 * opens a text field whose parsed input is clamped by intWertBegrenzen or floatWertBegrenzen.
 * PaintPfeile does the stepping from buttons, held buttons and the scroll wheel, and
 * ResetKlickmodus commits the value and leaves edit mode.
 */
using UnityEngine;

public class InputSelectfeld
{
	/// <summary>
	/// Switches the numeric paths between the int values (hiddenValue, m_intWert) and the float
	/// ones (hiddenFloatValue, m_floatWert); the setter also forwards the flag to the edit field.
	/// </summary>
	public bool m_MakeFloat
	{
		get
		{
			return this.isFloat;
		}
		set
		{
			this.isFloat = value;
			this.mitteTextfeld.m_MakeFloat = this.m_MakeFloat;
		}
	}

	// Names that callers give to m_Typ: 3 is a numeric field, 4 steps through m_Text.
	public static class SelectfeldTyp { public const int Geld = 3, Text = 4; }
	public static class Enumtyp { public const int GanzeStufenzahl = 3, CustomEnum = 4; }

	/// <summary>
	/// Assigning 3 or 4 gives both arrows their rounded images, with the left button taking
	/// runterButtonUnrund. Type 3 also makes the middle an input box, marks the edit field numeric
	/// and turns on hold-to-repeat through pressable, while type 4 uses the neutral box. Any other
	/// value is only stored.
	/// </summary>
	public int m_Typ
	{
		get
		{
			return this.selectTyp;
		}
		set
		{
			this.selectTyp = value;
			int typ = this.selectTyp;
			if (typ == 3 || typ == 4)
			{
				this.hochButton.m_Bild = this.guiToken.runterButtonUnrund;
				this.hochButton.m_Bild_h = this.guiToken.runterButtonUnrund_h;
				this.runterButton.m_Bild = this.guiToken.hochButtonUnrund;
				this.runterButton.m_Bild_h = this.guiToken.hochButtonUnrund_h;
			}
			if (this.selectTyp == 3)
			{
				this.MitteButton = this.guiToken.box_input;
				this.mitteTextfeld.m_isNumeric = true;
				this.pressable = true;
				this.pressedState = Enums.pressState.nothing;
				return;
			}
			if (this.selectTyp != 4)
			{
				return;
			}
			this.MitteButton = this.guiToken.box_neutral;
		}
	}

	/// <summary>
	/// For type 4 this is the index into m_Text, which PaintPfeile and ElementPad keep within 0 to
	/// m_TextAnzahl - 1; type 3 steps it as well, alongside hiddenValue.
	/// </summary>
	public int m_Wert
	{
		get
		{
			return this.tempWert;
		}
		set
		{
			this.tempWert = value;
		}
	}

	/// <summary>
	/// Stepped by the arrows alongside hiddenFloatValue; it is a separate value from the field
	/// m_floatWert, which holds the number typed into the edit field.
	/// </summary>
	public float m_FloatWert
	{
		get
		{
			return this.tempFloatWert;
		}
		set
		{
			this.tempFloatWert = value;
		}
	}

	public InputSelectfeld()
	{
		this.isFloat = false;
		this.m_KlickIntervall = 0.02f;
		this.m_PressedIntervall = 0.21f;
		this.m_Ueberrolllen = true;
		this.m_Fontgr = 24;
		this.m_Intervall = 1;
		this.m_floatIntervall = 0.1f;
		// With these defaults (min 0, max -1), every clamped int ends at 0 or -1: with rollover, 5
		// becomes 0 and -1 stays -1. A range, or ignoreMinMaxWerte, has to be set before numeric
		// use; the float limits below behave the same way.
		this.m_MinWert = 0;
		this.m_MaxWert = -1;
		this.m_Wert = 0;
		this.m_MinFloatWert = 0f;
		this.m_MaxFloatWert = -1f;
		this.m_floatWert = 0f;
		this.m_gestrecht = false;
		this.m_Pos = new Rect(100f, 100f, 240f, 50f);
		this.guiToken = GUI_Token.instance;
		this.inputAktiv = false;
		this.MitteButtonText = new Label();
		this.m_TextAnzahl = 0;
		this.mitteKlickButton = new Bildbutton();
		this.mitteKlickButton.m_Bild = this.guiToken.box_input;
		this.mitteKlickButton.m_Bild_h = this.guiToken.box_inputS;
		this.mitteTextfeld = new Textfield();
		this.mitteTextfeld.mit_Ueberschrift = false;
		this.mitteTextfeld.Ueberschrift.m_Farbe = Enums.Farbe.grau;
		this.mitteTextfeld.Ueberschrift.m_Fontgr = 18;
		this.mitteTextfeld.m_Fontgr = 18;
		this.mitteTextfeld.m_MakeFloat = false;
		this.hochButton = new Bildbutton();
		this.runterButton = new Bildbutton();
		this.hochButton.m_Bild = this.guiToken.runterButton;
		this.hochButton.m_Bild_h = this.guiToken.runterButton_h;
		this.hochButton.m_Repeat = true;
		this.hochButton.m_KlickIntervall = 0.5f;
		this.runterButton.m_Bild = this.guiToken.hochButton;
		this.runterButton.m_Bild_h = this.guiToken.hochButton_h;
		this.runterButton.m_Repeat = true;
		this.runterButton.m_KlickIntervall = 0.5f;
		this.MitteButton = this.guiToken.box;
		this.waehrungsZusatz = "";
		this.Ueberschrift = new Label();
	}

	/// <summary>
	/// Brings a value back into m_MinWert..m_MaxWert. Below the minimum it jumps to the maximum
	/// when m_Ueberrolllen is set and otherwise stops at the minimum; above the maximum it does the
	/// reverse. With 1..10 and rollover, 0 becomes 10 and 11 becomes 1. The lower test runs first,
	/// so if min is above max a low value takes the below-minimum branch.
	/// </summary>
	private int intWertBegrenzen(int checkWert)
	{
		if (!this.ignoreMinMaxWerte)
		{
			if (checkWert < this.m_MinWert)
			{
				if (this.m_Ueberrolllen)
				{
					checkWert = this.m_MaxWert;
				}
				else
				{
					checkWert = this.m_MinWert;
				}
			}
			else if (checkWert > this.m_MaxWert)
			{
				if (this.m_Ueberrolllen)
				{
					checkWert = this.m_MinWert;
				}
				else
				{
					checkWert = this.m_MaxWert;
				}
			}
		}
		return checkWert;
	}

	/// <summary>
	/// Same rule for floats against m_MinFloatWert..m_MaxFloatWert; with 0..1, rollover and a step
	/// of 0.1, stepping down from 0 lands on 1 rather than -0.1.
	/// </summary>
	private float floatWertBegrenzen(float checkWert)
	{
		if (!this.ignoreMinMaxWerte)
		{
			if (checkWert < this.m_MinFloatWert)
			{
				if (this.m_Ueberrolllen)
				{
					checkWert = this.m_MaxFloatWert;
				}
				else
				{
					checkWert = this.m_MinFloatWert;
				}
			}
			else if (checkWert > this.m_MaxFloatWert)
			{
				if (this.m_Ueberrolllen)
				{
					checkWert = this.m_MinFloatWert;
				}
				else
				{
					checkWert = this.m_MaxFloatWert;
				}
			}
		}
		return checkWert;
	}

	/// <summary>
	/// Leaves edit mode and returns whether it was in it. The typed value is clamped into
	/// hiddenValue or hiddenFloatValue, which the middle text shows. Only for type 3 is it written
	/// back, to m_Wert in int mode or as the clamped m_floatWert in float mode; m_intWert itself is
	/// not clamped here.
	/// </summary>
	public bool ResetKlickmodus()
	{
		bool result = this.inputAktiv;
		this.inputAktiv = false;
		this.m_selektiert = false;
		if (!this.m_MakeFloat)
		{
			this.hiddenValue = this.m_intWert;
			this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
		}
		else
		{
			this.hiddenFloatValue = this.m_floatWert;
			this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
		}
		if (this.m_Typ == 3)
		{
			if (!this.m_MakeFloat)
			{
				this.m_Wert = this.hiddenValue;
			}
			else
			{
				this.m_floatWert = this.hiddenFloatValue;
			}
		}
		return result;
	}

	/// <summary>
	/// Sets the flags that make the next PaintKlickbar draw the edit field and make Configuration
	/// pick the selected box image.
	/// </summary>
	public void EnterKlickmodus()
	{
		this.inputAktiv = true;
		this.m_selektiert = true;
	}

	/// <summary>
	/// Per-frame entry point for a clickable field. While not editing, it draws the middle button
	/// and arrows and returns m_Wert from PaintPfeile. While editing, it draws the text field and
	/// returns -999 when editing ends (Enter, or a left click outside m_Pos), and m_intWert
	/// otherwise, in float mode as well. richtung is only written by a step, so it otherwise keeps
	/// its incoming value.
	/// </summary>
	public int PaintKlickbar(ref bool klicked, ref int richtung)
	{
		this.Configuration();
		// The button and the text field share the middle rectangle; which one is drawn this frame
		// depends on inputAktiv.
		this.mitteKlickButton.m_Pos = this.MitteButtonGr;
		this.mitteTextfeld.m_Pos = this.MitteButtonGr;
		if (!this.inputAktiv)
		{
			if (this.mitteKlickButton.Paint())
			{
				klicked = true;
				// Seeds the edit text from the shown number: with limits 0..100, rollover and
				// hiddenValue 120, both hiddenValue and m_intWert become 0 before being formatted
				// into the field.
				if (this.m_Typ == 3)
				{
					if (!this.m_MakeFloat)
					{
						this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
						this.m_intWert = this.hiddenValue;
						string wertText = HF.FormatGTZ(this.m_intWert, 0, false);
						this.mitteTextfeld.m_Text = wertText;
					}
					else
					{
						this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
						this.m_floatWert = this.hiddenFloatValue;
						// The float is truncated to a whole number for the edit text; the
						// value keeps its fractional digits until another number is typed.
						string wertText = HF.FormatGTZ((long)this.m_floatWert, 0, false);
						this.mitteTextfeld.m_Text = wertText;
					}
				}
			}
			else
			{
				klicked = false;
			}
			int rausSprung = this.PaintPfeile(ref richtung);
			// Edit mode is entered only after this frame's drawing, so the text field first
			// appears on the next frame.
			this.UpdateKlickbar(rausSprung, richtung, klicked);
			return rausSprung;
		}
		bool enterGedrueckt = false;
		// PaintCheck draws the field, returns its current text and sets enterGedrueckt.
		this.mitteTextfeld.m_Text = this.mitteTextfeld.PaintCheck(ref enterGedrueckt);
		if (!this.m_MakeFloat)
		{
			int eingabeWert = 0;
			// Unparsable text, such as an empty field or "12a", leaves m_intWert and hiddenValue
			// unchanged. A parsed value is clamped before it is stored, so typing 150 with limits
			// 0..100 and no rollover stores 100.
			if (int.TryParse(this.mitteTextfeld.m_Text, out eingabeWert))
			{
				eingabeWert = this.intWertBegrenzen(eingabeWert);
				this.m_intWert = eingabeWert;
				this.hiddenValue = this.m_intWert;
			}
		}
		else
		{
			// With a value of 3.7, the edit text holds 3, which parses to 3 = (long)3.7 and is
			// ignored; typing 3 deliberately is ignored too, while 3.5 or 4 is taken.
			float eingabeWert = 0f;
			// The untouched edit text holds only the whole part of the value, so it is not taken.
			if (float.TryParse(this.mitteTextfeld.m_Text, out eingabeWert) && eingabeWert != (long)this.m_floatWert)
			{
				eingabeWert = this.floatWertBegrenzen(eingabeWert);
				this.m_floatWert = eingabeWert;
				this.hiddenFloatValue = this.m_floatWert;
			}
		}
		// The text field signals completion through enterGedrueckt; commit and return the -999 sentinel.
		if (enterGedrueckt)
		{
			this.ResetKlickmodus();
			this.UpdateKlickbar(-999, richtung, klicked);
			return -999;
		}
		// Clicks inside m_Pos, the arrows included, keep the field open.
		if (Input.GetMouseButtonDown(0) && !HF.MausRect(this.m_Pos))
		{
			this.ResetKlickmodus();
			if (!this.m_MakeFloat)
			{
				this.UpdateKlickbar(-999, richtung, klicked);
			}
			else
			{
				// The float overload is chosen here, so -999.9f is its sentinel; the int call with
				// -999 above triggers the same text refresh.
				this.UpdateKlickbar(-999.9f, richtung, klicked);
			}
			return -999;
		}
		if (!this.m_MakeFloat)
		{
			// Each editing frame passes the live value; m_Text[0] is only refreshed here when
			// richtung is -1 or 1.
			this.UpdateKlickbar(this.m_intWert, richtung, klicked);
		}
		else
		{
			this.UpdateKlickbar(this.m_floatWert, richtung, klicked);
		}
		return this.m_intWert;
	}

	/// <summary>
	/// Applies a frame's outcome. A click enters edit mode. A step (richtung -1 or 1) reduces the
	/// list to the single entry m_Text[0], holding the formatted shown value plus waehrungsZusatz.
	/// The -999 sentinel refreshes that entry when editing ends.
	/// </summary>
	private void UpdateKlickbar(int rausSprung, int selektFeldRichtung, bool klicked)
	{
		if (klicked)
		{
			this.EnterKlickmodus();
		}
		if (selektFeldRichtung == -1 || selektFeldRichtung == 1)
		{
			this.m_TextAnzahl = 1;
			if (!this.m_MakeFloat)
			{
				this.m_Text[0] = HF.FormatGTZ(this.hiddenValue, 0, false) + this.waehrungsZusatz;
			}
			else
			{
				this.m_Text[0] = Helpers.MakeDecimalString(this.hiddenFloatValue) + this.waehrungsZusatz;
			}
		}
		if (rausSprung == -999)
		{
			if (!this.m_MakeFloat)
			{
				this.m_Text[0] = HF.FormatGTZ(this.hiddenValue, 0, false) + this.waehrungsZusatz;
				return;
			}
			this.m_Text[0] = Helpers.MakeDecimalString(this.hiddenFloatValue) + this.waehrungsZusatz;
		}
	}

	/// <summary>
	/// Float twin of the int overload, picked when a float argument is passed; its end-of-edit
	/// sentinel is -999.9f.
	/// </summary>
	private void UpdateKlickbar(float rausSprung, int selektFeldRichtung, bool klicked)
	{
		if (klicked)
		{
			this.EnterKlickmodus();
		}
		if (selektFeldRichtung == -1 || selektFeldRichtung == 1)
		{
			this.m_TextAnzahl = 1;
			if (!this.m_MakeFloat)
			{
				this.m_Text[0] = HF.FormatGTZ(this.hiddenValue, 0, false) + this.waehrungsZusatz;
			}
			else
			{
				this.m_Text[0] = Helpers.MakeDecimalString(this.hiddenFloatValue) + this.waehrungsZusatz;
			}
		}
		if (rausSprung == -999.9f)
		{
			if (!this.m_MakeFloat)
			{
				this.m_Text[0] = HF.FormatGTZ(this.hiddenValue, 0, false) + this.waehrungsZusatz;
				return;
			}
			this.m_Text[0] = Helpers.MakeDecimalString(this.hiddenFloatValue) + this.waehrungsZusatz;
		}
	}

	/// <summary>
	/// For types other than 3, the middle texture is drawn first. While editing, type 3 draws
	/// nothing and returns m_intWert, because PaintKlickbar owns the text field then; otherwise the
	/// arrows run and their step direction is discarded.
	/// </summary>
	public virtual int Paint()
	{
		this.Configuration();
		if (this.m_Typ != 3)
		{
			GUI.DrawTexture(this.MitteButtonGr, this.MitteButton);
		}
		else if (this.inputAktiv)
		{
			return this.m_intWert;
		}
		int result = 0;
		return this.PaintPfeile(ref result);
	}

	/// <summary>
	/// Does all stepping for types 3 and 4 and draws the arrows, the middle text and the optional
	/// heading. Each step changes m_Wert together with hiddenValue (or m_FloatWert with
	/// hiddenFloatValue, by m_floatIntervall), clamps the hidden value and sets richtung to -1 or
	/// 1. Steps are refused while Main_Grafik.BlockMainScreenInput is set, unless m_Ebene is above
	/// 0. Configuration built the middle text before this call, so a step shows up on the next
	/// frame.
	/// </summary>
	protected int PaintPfeile(ref int richtung)
	{
		float scrollWert = 0f;
		// The wheel only counts while the pointer is over the whole widget.
		if (HF.MausRect(this.m_Pos))
		{
			scrollWert = Input.GetAxis("Mouse ScrollWheel");
		}
		int typ = this.m_Typ;
		if (typ == 3 || typ == 4)
		{
			// Paint() is evaluated before the block check, so the button is still drawn while
			// input is blocked.
			if (this.hochButton.Paint() && (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0))
			{
				if (!this.m_MakeFloat)
				{
					this.m_Wert--;
					this.hiddenValue--;
					this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
				}
				else
				{
					this.m_FloatWert -= this.m_floatIntervall;
					this.hiddenFloatValue -= this.m_floatIntervall;
					this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
				}
				richtung = -1;
			}
			if (this.runterButton.Paint() && (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0))
			{
				if (!this.m_MakeFloat)
				{
					this.m_Wert++;
					this.hiddenValue++;
					this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
				}
				else
				{
					this.m_FloatWert += this.m_floatIntervall;
					this.hiddenFloatValue += this.m_floatIntervall;
					this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
				}
				richtung = 1;
			}
			// Hold-to-repeat: nothing becomes clicked when either arrow is down, setting
			// pressDelay to now + m_PressedIntervall; clicked becomes pressed once that time has
			// passed with a button still down; pressed steps once per m_PressedIntervall;
			// releasing both returns to nothing. With 0.21 s and a press at 5.00 s, repeats start
			// just after 5.21 s.
			if (this.pressable)
			{
				Enums.pressState pressState = this.pressedState;
				if (pressState != Enums.pressState.nothing)
				{
					if (pressState != Enums.pressState.clicked)
					{
						if (pressState == Enums.pressState.pressed)
						{
							if (this.hochButton.isPressed || this.runterButton.isPressed)
							{
								// If both buttons are held, only the left, decrementing one
								// repeats.
								if (this.hochButton.isPressed)
								{
									if (Time.realtimeSinceStartup > this.m_PressedTime && (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0))
									{
										this.m_PressedTime = Time.realtimeSinceStartup + this.m_PressedIntervall;
										if (!this.m_MakeFloat)
										{
											this.m_Wert--;
											this.hiddenValue--;
											this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
										}
										else
										{
											this.m_FloatWert -= this.m_floatIntervall;
											this.hiddenFloatValue -= this.m_floatIntervall;
											this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
										}
										richtung = -1;
									}
								}
								else if (this.runterButton.isPressed && Time.realtimeSinceStartup > this.m_PressedTime && (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0))
								{
									this.m_PressedTime = Time.realtimeSinceStartup + this.m_PressedIntervall;
									if (!this.m_MakeFloat)
									{
										this.m_Wert++;
										this.hiddenValue++;
										this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
									}
									else
									{
										this.m_FloatWert += this.m_floatIntervall;
										this.hiddenFloatValue += this.m_floatIntervall;
										this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
									}
									richtung = 1;
								}
							}
							else
							{
								this.pressedState = Enums.pressState.nothing;
							}
						}
					}
					else if (this.hochButton.isPressed || this.runterButton.isPressed)
					{
						if (Time.realtimeSinceStartup >= this.pressDelay)
						{
							this.pressedState = Enums.pressState.pressed;
						}
					}
					else
					{
						this.pressedState = Enums.pressState.nothing;
					}
				}
				else if (this.hochButton.isPressed || this.runterButton.isPressed)
				{
					this.pressDelay = Time.realtimeSinceStartup + this.m_PressedIntervall;
					this.pressedState = Enums.pressState.clicked;
				}
			}
			// Wheel steps are throttled to one per m_KlickIntervall (0.02 s by default); scrolling
			// up increments like the right button, and scrolling down decrements.
			if (Time.realtimeSinceStartup > this.m_Klicktime)
			{
				if (scrollWert > 0f)
				{
					if (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0)
					{
						this.m_Klicktime = Time.realtimeSinceStartup + this.m_KlickIntervall;
						if (!this.m_MakeFloat)
						{
							this.m_Wert++;
							this.hiddenValue++;
							this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
						}
						else
						{
							this.m_FloatWert += this.m_floatIntervall;
							this.hiddenFloatValue += this.m_floatIntervall;
							this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
						}
						richtung = 1;
					}
				}
				else if (scrollWert < 0f && (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0))
				{
					this.m_Klicktime = Time.realtimeSinceStartup + this.m_KlickIntervall;
					if (!this.m_MakeFloat)
					{
						this.m_Wert--;
						this.hiddenValue--;
						this.hiddenValue = this.intWertBegrenzen(this.hiddenValue);
					}
					else
					{
						this.m_FloatWert -= this.m_floatIntervall;
						this.hiddenFloatValue -= this.m_floatIntervall;
						this.hiddenFloatValue = this.floatWertBegrenzen(this.hiddenFloatValue);
					}
					richtung = -1;
				}
			}
			// Keeps m_Wert in 0..m_TextAnzahl - 1: with 5 entries and rollover, -1 becomes 4 and 5
			// becomes 0. With m_TextAnzahl 0 and no rollover it ends at -1, which Configuration
			// resets to 0 for type 4.
			if (this.m_Ueberrolllen)
			{
				if (this.m_Wert < 0)
				{
					this.m_Wert = this.m_TextAnzahl - 1;
				}
				if (this.m_Wert >= this.m_TextAnzahl)
				{
					this.m_Wert = 0;
				}
			}
			else
			{
				if (this.m_Wert < 0)
				{
					this.m_Wert = 0;
				}
				if (this.m_Wert >= this.m_TextAnzahl)
				{
					this.m_Wert = this.m_TextAnzahl - 1;
				}
			}
			this.MitteButtonText.Paint();
		}
		if (this.mit_Ueberschrift)
		{
			this.Ueberschrift.Paint();
		}
		return this.m_Wert;
	}

	/// <summary>
	/// Same as Paint, but it always draws the middle texture and hands the step direction back
	/// through richtung.
	/// </summary>
	public virtual int PaintSync(ref int richtung)
	{
		this.Configuration();
		GUI.DrawTexture(this.MitteButtonGr, this.MitteButton);
		return this.PaintPfeile(ref richtung);
	}

	/// <summary>
	/// Steps only the index m_Wert, wrapping or clamping as PaintPfeile does: rechts decrements and
	/// anything else increments. hiddenValue, the float values, the limits and the block check are
	/// left out.
	/// </summary>
	public void ElementPad(bool rechts)
	{
		int typ = this.m_Typ;
		if (typ == 3 || typ == 4)
		{
			if (rechts)
			{
				this.m_Wert--;
			}
			if (!rechts)
			{
				this.m_Wert++;
			}
			if (this.m_Ueberrolllen)
			{
				if (this.m_Wert < 0)
				{
					this.m_Wert = this.m_TextAnzahl - 1;
				}
				if (this.m_Wert >= this.m_TextAnzahl)
				{
					this.m_Wert = 0;
				}
			}
			else
			{
				if (this.m_Wert < 0)
				{
					this.m_Wert = 0;
				}
				if (this.m_Wert >= this.m_TextAnzahl)
				{
					this.m_Wert = this.m_TextAnzahl - 1;
				}
			}
		}
	}

	/// <summary>
	/// Recomputes the layout and middle text each frame before drawing. With m_Pos (100, 100, 240,
	/// 50), the middle is (150, 100, 140, 50), the arrows are 50x50 at x 100 and x 290, and the
	/// heading spans y 66.7 to 100, just above the widget.
	/// </summary>
	protected virtual void Configuration()
	{
		string text = "";
		this.MitteButtonGr = new Rect(this.m_Pos.xMin + this.m_Pos.height, this.m_Pos.yMin, this.m_Pos.width - this.m_Pos.height * 2f, this.m_Pos.height);
		int typ = this.m_Typ;
		if (typ != 3)
		{
			if (typ == 4)
			{
				if (this.m_Wert < 0)
				{
					this.m_Wert = 0;
				}
				// m_Wert indexes the 100-slot m_Text directly, so it has to stay below 100. An
				// entry reading "leer" steps it back only once, so a "leer" entry before it is
				// shown as it is.
				text = this.m_Text[this.m_Wert];
				if (text == "leer" && this.m_Wert > 0)
				{
					this.m_Wert--;
				}
				text = this.m_Text[this.m_Wert];
			}
		}
		else if (!this.m_MakeFloat)
		{
			text = HF.FormatGTZ(this.hiddenValue, 0, false) + this.waehrungsZusatz;
		}
		else
		{
			text = Helpers.MakeDecimalString(this.hiddenFloatValue) + this.waehrungsZusatz;
		}
		this.MitteButtonText.m_Pos = this.MitteButtonGr;
		this.MitteButtonText.m_Farbe = Enums.Farbe.grau;
		// Types other than 3 and 4 keep whatever middle texture they had, which is box from the
		// constructor unless it was changed.
		int typ2 = this.m_Typ;
		if (typ2 != 3)
		{
			if (typ2 == 4)
			{
				this.MitteButton = this.guiToken.box_neutral;
			}
		}
		else
		{
			this.MitteButton = this.guiToken.box_input;
		}
		if (this.m_selektiert)
		{
			this.MitteButtonText.m_Farbe = Enums.Farbe.grau;
			int typ3 = this.m_Typ;
			if (typ3 != 3)
			{
				if (typ3 == 4)
				{
					this.MitteButton = this.guiToken.box_neutral;
				}
			}
			else
			{
				this.MitteButton = this.guiToken.box_inputS;
			}
		}
		this.MitteButtonText.m_Fontgr = this.m_Fontgr;
		this.MitteButtonText.m_Text = text;
		// When input is blocked and m_Ebene is 0, each arrow's hover image is set to its normal
		// image so it shows no highlight. For types 3 and 4 the rounded images are restored on the
		// next unblocked frame; other types keep the copy.
		if (!Main_Grafik.BlockMainScreenInput || this.m_Ebene > 0)
		{
			int num = this.selectTyp;
			if (num == 3 || num == 4)
			{
				this.hochButton.m_Bild = this.guiToken.runterButtonUnrund;
				this.hochButton.m_Bild_h = this.guiToken.runterButtonUnrund_h;
				this.runterButton.m_Bild = this.guiToken.hochButtonUnrund;
				this.runterButton.m_Bild_h = this.guiToken.hochButtonUnrund_h;
			}
		}
		else
		{
			this.hochButton.m_Bild_h = this.hochButton.m_Bild;
			this.runterButton.m_Bild_h = this.runterButton.m_Bild;
		}
		this.hochButton.m_Pos = new Rect(this.m_Pos.xMin, this.m_Pos.yMin, this.m_Pos.height, this.m_Pos.height);
		this.runterButton.m_Pos = new Rect(this.m_Pos.xMax - this.m_Pos.height, this.hochButton.m_Pos.yMin, this.m_Pos.height, this.m_Pos.height);
		this.Ueberschrift.m_Farbe = Enums.Farbe.grau;
		this.Ueberschrift.m_Pos = this.m_Pos;
		this.Ueberschrift.m_Pos.yMax = this.Ueberschrift.m_Pos.yMax - this.m_Pos.height;
		this.Ueberschrift.m_Pos.yMin = this.Ueberschrift.m_Pos.yMax - this.m_Pos.height / 1.5f;
		this.Ueberschrift.m_Fontgr = this.m_Fontgr;
	}

	public Rect m_Pos;

	public bool m_selektiert;

	public bool m_Ueberrolllen;

	public int m_Fontgr = 20;

	public bool pressable;

	private Enums.pressState pressedState;

	private float pressDelay;

	public int m_Ebene;

	public bool m_gestrecht = true;

	/// <summary>
	/// The number the middle shows for type 3 in int mode; arrows and the wheel step it, while
	/// m_intWert follows the edit field.
	/// </summary>
	public int hiddenValue;

	public float hiddenFloatValue;

	public string waehrungsZusatz = "";

	public bool ignoreMinMaxWerte;

	/// <summary>
	/// Entries for type 4, indexed by m_Wert; UpdateKlickbar writes the formatted number into slot
	/// 0.
	/// </summary>
	public string[] m_Text = new string[100];

	private bool isFloat;

	private int selectTyp;

	private Bildbutton mitteKlickButton;

	private Textfield mitteTextfeld;

	private bool inputAktiv;

	private int m_Optik;

	/// <summary>
	/// How many m_Text entries m_Wert may range over; UpdateKlickbar sets it to 1 on a step.
	/// </summary>
	public int m_TextAnzahl;

	private int tempWert;

	private float tempFloatWert;

	public int m_MinWert;

	public int m_MaxWert;

	public int m_intWert;

	public float m_MinFloatWert;

	public float m_MaxFloatWert;

	public float m_floatWert;

	public int m_Intervall;

	public float m_KlickIntervall;

	public float m_PressedIntervall;

	public float m_floatIntervall = 0.1f;

	protected GUI_Token guiToken;

	protected Label MitteButtonText;

	protected Rect MitteButtonGr;

	protected Texture2D MitteButton;

	public Bildbutton hochButton;

	public Bildbutton runterButton;

	public bool mit_Ueberschrift;

	public Label Ueberschrift;

	/// <summary>
	/// Both are realtimeSinceStartup deadlines: the next allowed wheel step and the next
	/// held-button repeat.
	/// </summary>
	private float m_Klicktime;

	private float m_PressedTime;
}
