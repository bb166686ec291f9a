/*
 * Draws a two-state switch from four textures, with a status label to its right, and flips the
 * state when the mouse is clicked over it. Paint flips on button release and returns the state.
 * PaintPressed flips on button press and returns true only in the call that flipped. Both first
 * place the label and set the shared button skin through Configuration.
 */
using UnityEngine;

public class Toggle
{
	public Rect m_Pos; // Position
	public Texture2D m_Bild;
	public Texture2D m_Bild_h;
	public Texture2D m_Bild_sel;
	public Texture2D m_Bild_sel_h;
	protected GUI_Token guiToken;
	public bool m_On_Off;
	/// <summary>
	/// Seconds after a flip during which clicks are ignored; mouse-button queries stay true for a
	/// whole frame while GUI code may run several times in it, so one click could otherwise flip
	/// twice.
	/// </summary>
	public float m_KlickIntervall;  // Sperre , damit nicht zweimal geklickt wird
	private float m_Klicktime;		// Sperre		
	public Label Status;
	public string[] StatusText = new string[2];


	public Toggle()
	{
		// Sperre
		m_KlickIntervall = 0.5f;
		m_Klicktime = 0;
		// ----
		m_On_Off = true;
		guiToken = GUI_Token.instance;
		m_Bild = this.guiToken.Toggle[0];
		m_Bild_h = this.guiToken.Toggle_h[0];
		m_Bild_sel = this.guiToken.Toggle[1];
		// Index 0 of the token arrays is the off image and index 1 the on image, so each array
		// needs at least two entries.
		m_Bild_sel_h = this.guiToken.Toggle_h[1];
		Status = new Label();
		Status.m_Farbe = Enums.Farbe.schwarz;
		Status.m_Fontgr = 20;
		Status.m_Alligment = TextAnchor.MiddleLeft;
		Status.m_Pos = m_Pos;
		Status.m_Pos.xMin = m_Pos.xMax + 10;
		Status.m_Pos.xMax = m_Pos.xMin + (5 * 50);
		StatusText[0] = "";
		StatusText[1] = "";
	}

	public bool Paint()
	{
		this.Configuration();
		Texture bild;
		bool hover = false;
		if (HF.MausRect(this.m_Pos))
		{
			hover = true;
		}
		if (this.m_On_Off)
		{
			if (hover)
				bild = this.m_Bild_sel_h;
			else
				bild = this.m_Bild_sel;
		}
		else
		{
			if (hover)
				bild = this.m_Bild_h;
			else
				bild = this.m_Bild;
		}

		// The image is chosen before the click check below, so after a flip this call still draws
		// the old state while the status label already shows the new one.
		GUI.DrawTexture (this.m_Pos, bild);

		if (Time.realtimeSinceStartup > this.m_Klicktime && Input.GetMouseButtonUp(0) && hover)
		{
			this.m_On_Off = !this.m_On_Off;
			this.m_Klicktime = Time.realtimeSinceStartup + this.m_KlickIntervall;
		}

		if (this.m_On_Off)
		{
			Status. m_Text = StatusText[1];
			Status.Paint();
		}
		else
		{
			Status. m_Text = StatusText[0];
			Status.Paint();
		}

		return this.m_On_Off;
	}

	public bool PaintPressed() // wie Paint nur wird die Toggle-Taste wie ein Toggle botton gelichzeitig rückwärts und vorwärts als Bild gezeichnet
	{
		this.Configuration();
		Texture bild;
		bool pressed = false;
		bool hover = false;
		if (HF.MausRect(this.m_Pos))
		{
			hover = true;
		}

		if (Input.GetMouseButtonDown(0) && hover && Time.realtimeSinceStartup > this.m_Klicktime)
		{
			pressed = true;
			this.m_On_Off = !this.m_On_Off;
			this.m_Klicktime = Time.realtimeSinceStartup + this.m_KlickIntervall;
		}

		if (this.m_On_Off)
		{
			if (hover)
				bild = this.m_Bild_sel_h;
			else
				bild = this.m_Bild_sel;
		}
		else
		{
			if (hover)
				bild = this.m_Bild_h;
			else
				bild = this.m_Bild;
		}

		GUI.DrawTexture(this.m_Pos, bild);
		if (this.m_On_Off)
		{
			Status.m_Text = StatusText[1];
			Status.Paint();
		}
		else
		{
			Status.m_Text = StatusText[0];
			Status.Paint();
		}
		return pressed;
	}

	private void Configuration()
	{
		this.Status.m_Pos = this.m_Pos;
		this.Status.m_Pos.xMin = this.m_Pos.xMax + 10;
		// Example: m_Pos at x 100 with width 40 places the label from 150 to 350.
		this.Status.m_Pos.xMax = this.m_Pos.xMin + (5 * 50);

		if (this.m_On_Off)
		{
			GUI.skin.button.normal.background = m_Bild_sel;
			GUI.skin.button.hover.background = m_Bild_sel_h;
		}
		else
		{
			GUI.skin.button.normal.background = m_Bild;
			GUI.skin.button.hover.background = m_Bild_h;
		}
	} // Configuration
} // Toggle
