/*
 * A player name plate showing name and rating, with an optional card icon above it. Setting m_Pos
 * moves the label. setNameUndNote fills the text and picks the card from the player's match
 * penalty. PaintInfobox draws both and reports a right-button release over the box.
 */
using UnityEngine;

public class NotenAufstellungInfobox
{
	public Rect m_Pos
	{
		get
		{
			return this.position;
		}
		set
		{
			this.position = value;
			this.RecalcPositions();
		}
	}

	public NotenAufstellungInfobox()
	{
		this.visible = true;
		this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_Weiss;
		this.m_namensLabel = new Label();
		this.m_namensLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_namensLabel.m_Fontgr = 14;
		this.m_namensLabel.m_noclipp = true;
	}

	private void RecalcPositions()
	{
		Rect pos = this.m_Pos;
		this.m_namensLabel.m_Pos = pos;
	}

	public bool PaintInfobox(bool Torschau)
	{
		if (!this.visible)
		{
			return false;
		}
		// In Torschau mode the label is shifted down 20 for this paint only. The saved position is
		// restored further down so the shift does not add up across frames.
		Rect pos = this.m_namensLabel.m_Pos;
		int versatz = 20;
		if (Torschau)
		{
			this.m_namensLabel.m_Pos.yMin = this.m_namensLabel.m_Pos.yMin + (float)versatz;
			this.m_namensLabel.m_Pos.yMax = this.m_namensLabel.m_Pos.yMax + (float)versatz;
		}
		this.m_namensLabel.Paint();
		Rect kartenPos = this.m_namensLabel.m_Pos;
		// The card's bottom edge is 9 below the label's top. The card is half the label height
		// tall and equally wide, centred horizontally. For a 100x30 label at (0,0), the card spans
		// y -6 to 9 and x 42.5 to 57.5.
		kartenPos.yMax = this.m_namensLabel.m_Pos.yMin + 9f;
		kartenPos.yMin = kartenPos.yMax - this.m_namensLabel.m_Pos.height / 2f;
		kartenPos.xMin = this.m_namensLabel.m_Pos.xMin + this.m_namensLabel.m_Pos.width / 2f - this.m_namensLabel.m_Pos.height / 4f;
		kartenPos.xMax = kartenPos.xMin + this.m_namensLabel.m_Pos.height / 2f;
		if (this.Strafe == NotenAufstellungInfobox.Karten.gelb)
		{
			GUI.DrawTexture(kartenPos, GUI_Token.instance.IconPic_Karten[0]);
		}
		else if (this.Strafe == NotenAufstellungInfobox.Karten.gelbrot)
		{
			GUI.DrawTexture(kartenPos, GUI_Token.instance.IconPic_Karten[1]);
		}
		else if (this.Strafe == NotenAufstellungInfobox.Karten.rot)
		{
			GUI.DrawTexture(kartenPos, GUI_Token.instance.IconPic_Karten[2]);
		}
		if (Torschau)
		{
			this.m_namensLabel.m_Pos = pos;
		}
		// The click test uses the unshifted m_Pos and mouse button 1, the right button.
		return Input.GetMouseButtonUp(1) && HF.MausRect(this.m_Pos);
	}

	public void setNameUndNote(string newName, float newNote, Spieler pSpieler = null)
	{
		// Passing no player keeps the previous m_Spieler, so the card still follows that earlier
		// player.
		if (pSpieler != null)
		{
			this.m_Spieler = pSpieler;
		}
		this.Strafe = NotenAufstellungInfobox.Karten.keine;
		// The text reads, for example, "Name (2.5)". The rating uses float.ToString, so its format
		// follows the current culture.
		this.m_namensLabel.m_Text = newName + " (" + newNote.ToString() + ")";
		if (this.m_Spieler != null)
		{
			if (this.m_Spieler.spielStats.m_Strafe == Enums.Strafe.gelb)
			{
				this.Strafe = NotenAufstellungInfobox.Karten.gelb;
				return;
			}
			if (this.m_Spieler.spielStats.m_Strafe == Enums.Strafe.gelbrot)
			{
				this.Strafe = NotenAufstellungInfobox.Karten.gelbrot;
				return;
			}
			if (this.m_Spieler.spielStats.m_Strafe == Enums.Strafe.rot)
			{
				this.Strafe = NotenAufstellungInfobox.Karten.rot;
				return;
			}
			this.Strafe = NotenAufstellungInfobox.Karten.keine;
		}
	}

	public NotenAufstellungInfobox.Karten Strafe;

	public Texture2D m_Bild;

	private Label m_namensLabel;

	public Spieler m_Spieler;

	private Rect position;

	public bool visible = true;

	/// <summary>
	/// The member order differs from the icon order: gelbrot draws IconPic_Karten[1] and rot draws
	/// IconPic_Karten[2].
	/// </summary>
	public enum Karten
	{
		keine,
		gelb,
		rot,
		gelbrot
	}
}
