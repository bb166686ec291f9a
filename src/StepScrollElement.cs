/*
 * A stepped vertical scroll bar whose value step is the first shown element, kept between 0 and
 * maxWert - displayedElements. Setting m_Pos lays out the buttons, the track and the marker, and
 * Paint lays them out again every frame. Paint handles button clicks, dragging, clicks on the
 * track, the mouse wheel and press-and-hold repeat. It returns true when step changed.
 */
using UnityEngine;

public class StepScrollElement
{
	private Rect pos;

	private Rect maxPos;

	private Rect minPos;

	private Rect scrollKlickbereich;

	private BildLabel scrollMarker;

	private Bildbutton scrollUpButton;

	private Bildbutton scrollDownButton;

	private Rect backgroundPosition;

	private int gefallenSeite;

	private float m_Klicktime;

	private bool dragging;

	/// <summary>
	/// State of the press-and-hold repeat, advanced by calculatePressPosition.
	/// </summary>
	private Enums.pressState pressedState;

	private float pressDelay;

	private float m_PressedTime;

	public float m_KlickIntervall;

	public float m_PressedIntervall;

	/// <summary>
	/// Horizontal range in which CalculateDragPosition tests the mouse; the caller must set it.
	/// </summary>
	public Rect DragArea;

	public Rect m_Pos
	{
		get
		{
			return pos;
		}
		set
		{
			pos = value;
			recalculatePositions();
		}
	}

	/// <summary>
	/// Area in which the mouse wheel moves this bar.
	/// </summary>
	public Rect m_ScrollArea;

	public int minWert;

	public int maxWert;

	public int step;

	public int displayedElements = 4;

	public int verschiebungsPixel;

	public int stepPixelHeight;

	public int markerHeight;

	public StepScrollElement()
	{
		m_KlickIntervall = 0.05f;
		scrollUpButton = new Bildbutton();
		scrollUpButton.m_Bild = GUI_Token.instance.ScrollhochButtonGrau;
		scrollUpButton.m_Bild_h = GUI_Token.instance.ScrollhochButtonGrau_h;
		scrollDownButton = new Bildbutton();
		scrollDownButton.m_Bild = GUI_Token.instance.ScrollrunterButtonGrau;
		scrollDownButton.m_Bild_h = GUI_Token.instance.ScrollrunterButtonGrau_h;
		scrollMarker = new BildLabel();
		scrollMarker.m_Text = "";
		scrollMarker.m_Bild = GUI_Token.instance.ScrollDragelementGrau;
		m_PressedIntervall = 0.21f;
		dragging = false;
	}

	/// <summary>
	/// Both buttons are squares as wide as the bar, one at the top and one at the bottom. The
	/// marker sits stepPixelHeight * step below the up button, clamped between minPos and maxPos.
	/// Example: 200 pixels between them, maxWert 14 and 4 shown elements give 10 steps of 20
	/// pixels, so step 3 is 60 pixels down.
	/// </summary>
	private void recalculatePositions()
	{
		scrollUpButton.m_Pos = m_Pos;
		scrollUpButton.m_Pos.yMax = scrollUpButton.m_Pos.y + scrollUpButton.m_Pos.width;
		scrollDownButton.m_Pos = m_Pos;
		scrollDownButton.m_Pos.y = scrollDownButton.m_Pos.yMax - scrollDownButton.m_Pos.width;
		scrollDownButton.m_Pos.yMax = scrollDownButton.m_Pos.y + scrollDownButton.m_Pos.width;
		backgroundPosition = scrollUpButton.m_Pos;
		backgroundPosition.yMax = scrollDownButton.m_Pos.yMax;
		verschiebungsPixel = (int)((double)scrollUpButton.m_Pos.height * 0.05);
		int schrittAnzahl = maxWert - displayedElements;
		scrollMarker.m_Pos.x = scrollUpButton.m_Pos.x;
		scrollMarker.m_Pos.xMax = scrollUpButton.m_Pos.xMax;
		minPos = default(Rect);
		minPos.x = scrollUpButton.m_Pos.x;
		minPos.xMax = scrollUpButton.m_Pos.xMax;
		minPos.y = scrollUpButton.m_Pos.yMax + (float)verschiebungsPixel;
		minPos.yMax = minPos.y + scrollMarker.m_Pos.width * 1.5f;
		maxPos = default(Rect);
		maxPos.x = scrollUpButton.m_Pos.x;
		maxPos.xMax = scrollUpButton.m_Pos.xMax;
		// Uses the marker height left from the previous layout pass.
		maxPos.y = scrollDownButton.m_Pos.y - scrollMarker.m_Pos.height + (float)verschiebungsPixel;
		maxPos.yMax = maxPos.y + scrollMarker.m_Pos.height;
		scrollKlickbereich = default(Rect);
		scrollKlickbereich.x = minPos.x;
		scrollKlickbereich.xMax = minPos.xMax;
		scrollKlickbereich.y = minPos.y;
		scrollKlickbereich.yMax = maxPos.yMax;
		stepPixelHeight = (int)((maxPos.y - minPos.y) / (float)schrittAnzahl);
		scrollMarker.m_Pos.y = scrollUpButton.m_Pos.yMax + (float)(stepPixelHeight * step);
		scrollMarker.m_Pos.yMax = scrollMarker.m_Pos.y + scrollMarker.m_Pos.width * 1.5f;
		if (scrollMarker.m_Pos.y > maxPos.y)
		{
			scrollMarker.m_Pos = maxPos;
		}
		else if (scrollMarker.m_Pos.y < minPos.y)
		{
			scrollMarker.m_Pos = minPos;
		}
	}

	/// <summary>
	/// The down button is checked before the up button. A press on the marker, a jump on the track
	/// and the wheel are handled only when neither button was clicked and no drag is running.
	/// </summary>
	public bool Paint()
	{
		int alterStep = step;
		GUI.DrawTexture(backgroundPosition, GUI_Token.instance.ScrollboxGrau);
		scrollMarker.Paint();
		if (dragging)
		{
			// While dragging, the first cursor texture shows; releasing the left button ends the
			// drag and restores the default cursor.
			Cursor.SetCursor(GUI_Token.instance.Cursor[0], Vector2.zero, CursorMode.ForceSoftware);
			if (Input.GetMouseButtonUp(0))
			{
				dragging = false;
				Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
			}
			else
			{
				CalculateDragPosition();
			}
		}
		else
		{
			Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
		}
		if (scrollDownButton.Paint())
		{
			dragging = false;
			step++;
			if (step + displayedElements > maxWert)
			{
				step = Mathf.Max(0, maxWert - displayedElements);
			}
		}
		else if (scrollUpButton.Paint())
		{
			dragging = false;
			step--;
			if (step < 0)
			{
				step = 0;
			}
		}
		else if (!dragging)
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (HF.MausRect(scrollMarker.m_Pos))
				{
					dragging = true;
				}
				else if (HF.MausRect(scrollKlickbereich))
				{
					CalculateDragPosition(nurKlick: true);
				}
			}
			MausRad();
		}
		if (!dragging)
		{
			calculatePressPosition();
		}
		// Laid out again after every change, so the marker follows step in the same frame.
		recalculatePositions();
		return alterStep != step;
	}

	/// <summary>
	/// A held button first waits m_PressedIntervall (0.21 s by default) in state clicked. In state
	/// pressed it then repeats one step every m_PressedIntervall, with up winning over down.
	/// Releasing both buttons resets to nothing.
	/// </summary>
	private void calculatePressPosition()
	{
		switch (pressedState)
		{
		case Enums.pressState.nothing:
			if (scrollUpButton.isPressed || scrollDownButton.isPressed)
			{
				pressDelay = Time.realtimeSinceStartup + m_PressedIntervall;
				pressedState = Enums.pressState.clicked;
			}
			break;
		case Enums.pressState.clicked:
			if (scrollUpButton.isPressed || scrollDownButton.isPressed)
			{
				if (Time.realtimeSinceStartup >= pressDelay)
				{
					pressedState = Enums.pressState.pressed;
				}
			}
			else
			{
				pressedState = Enums.pressState.nothing;
			}
			break;
		case Enums.pressState.pressed:
			if (scrollUpButton.isPressed || scrollDownButton.isPressed)
			{
				if (scrollUpButton.isPressed)
				{
					if (Time.realtimeSinceStartup > m_PressedTime)
					{
						m_PressedTime = Time.realtimeSinceStartup + m_PressedIntervall;
						step--;
						if (step < 0)
						{
							step = 0;
						}
					}
				}
				else if (scrollDownButton.isPressed && Time.realtimeSinceStartup > m_PressedTime)
				{
					m_PressedTime = Time.realtimeSinceStartup + m_PressedIntervall;
					step++;
					if (step + displayedElements > maxWert)
					{
						step = Mathf.Max(0, maxWert - displayedElements);
					}
				}
			}
			else
			{
				pressedState = Enums.pressState.nothing;
			}
			break;
		}
	}

	/// <summary>
	/// Sets step to the slot under the mouse; there are maxWert - displayedElements + 1 slots. Slot
	/// i starts stepPixelHeight * i below the up button and is as tall as the marker. Where slots
	/// overlap, the highest index wins.
	/// </summary>
	public void CalculateDragPosition(bool nurKlick = false)
	{
		Rect position = default(Rect);
		position.x = DragArea.x;
		position.xMax = DragArea.xMax;
		int stellenAnzahl = maxWert - displayedElements + 1;
		for (int i = 0; i < stellenAnzahl; i++)
		{
			position.y = scrollUpButton.m_Pos.yMax + (float)(stepPixelHeight * i);
			position.yMax = position.y + scrollMarker.m_Pos.height;
			if (HF.MausRect(position))
			{
				step = i;
			}
		}
	}

	/// <summary>
	/// Reads the wheel only while the mouse is over m_ScrollArea. A negative value moves down a
	/// step and a positive one moves up, at most once per m_KlickIntervall. Any move ends a drag.
	/// </summary>
	public bool MausRad()
	{
		float radDrehung = 0f;
		if (HF.MausRect(m_ScrollArea))
		{
			radDrehung = Input.GetAxis("Mouse ScrollWheel");
		}
		if (Time.realtimeSinceStartup > m_Klicktime)
		{
			if (radDrehung < 0f)
			{
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
				dragging = false;
				step++;
				if (step + displayedElements > maxWert)
				{
					step = Mathf.Max(0, maxWert - displayedElements);
				}
			}
			else if (radDrehung > 0f)
			{
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
				dragging = false;
				step--;
				if (step < 0)
				{
					step = 0;
				}
			}
		}
		return false;
	}
}
