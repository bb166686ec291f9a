/*
 * Draws a card with a background, a portrait, a name, an info text and, when the count is above
 * one, a remaining-of-total count. Setting m_Pos recomputes all the inner rects from the card's
 * height and width, so Paint only draws them.
 */
using UnityEngine;

public class SpielerGefallenVisitenkarte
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
	public SpielerGefallenVisitenkarte()
	{
		this.m_Bild = GUI_Token.instance.m_GefallenVisitenkarte;
		this.m_namensLabel = new Label();
		this.m_namensLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_namensLabel.m_Fontgr = 20;
		this.m_GefallenszahlLabel = new Label();
		this.m_GefallenszahlLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.m_GefallenszahlLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_GefallenszahlLabel.m_Fontgr = 20;
		this.visible = true;
		this.m_infoLabel = new Label();
		this.m_infoLabel.m_Alligment = TextAnchor.UpperLeft;
		this.m_infoLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_infoLabel.m_FontStyle = FontStyle.Bold;
		this.m_infoLabel.m_Fontgr = 16;
	}
	private void RecalcPositions()
	{
		this.BildPos = this.m_Pos;
		// Offsets are truncated to whole units; for a card of height 100 and width 400, the
		// portrait is a 70 by 70 square at x + 5, y + 4.
		int bildOben = (int)(this.m_Pos.height * 0.04);
		int bildLinks = (int)(this.m_Pos.height * 0.05);
		int bildGroesse = (int)(this.m_Pos.height * 0.7);
		this.BildPos.x = this.m_Pos.x + (float)bildLinks;
		this.BildPos.xMax = this.BildPos.x + (float)bildGroesse;
		this.BildPos.y = this.m_Pos.y + (float)bildOben;
		this.BildPos.yMax = this.BildPos.y + (float)bildGroesse;
		int nameOben = (int)(this.m_Pos.height * 0.11);
		int nameLinks = (int)(this.m_Pos.width * 0.22);
		int nameHoehe = (int)(this.m_Pos.height * 0.26);
		int nameBreite = (int)(this.m_Pos.width * 0.33);
		// The name label gets 0.33 of the width, starting 0.22 of the width in; the count label
		// has the same size just to its right, e.g. x + 88 to 220 and 220 to 352.
		Rect pos = this.m_Pos;
		pos.x = this.m_Pos.x + (float)nameLinks;
		pos.xMax = pos.x + (float)nameBreite;
		pos.y = this.m_Pos.y + (float)nameOben;
		pos.yMax = pos.y + (float)nameHoehe;
		this.m_namensLabel.m_Pos = pos;
		this.m_GefallenszahlLabel.m_Pos = pos;
		this.m_GefallenszahlLabel.m_Pos.x = pos.xMax;
		this.m_GefallenszahlLabel.m_Pos.xMax = this.m_GefallenszahlLabel.m_Pos.x + pos.width;
		int infoOben = (int)(this.m_Pos.height * 0.5);
		int infoLinks = (int)(this.m_Pos.height * 1.04);
		int infoHoehe = (int)(this.m_Pos.height * 0.32);
		int infoBreite = (int)(this.m_Pos.height * 3.15);
		Rect pos2 = this.m_Pos;
		pos2.x = this.m_Pos.x + (float)infoLinks;
		// The info label's right edge is measured from the name label's left edge, so in the
		// example above it runs from x + 104 to x + 403.
		pos2.xMax = pos.x + (float)infoBreite;
		pos2.y = this.m_Pos.y + (float)infoOben;
		pos2.yMax = pos2.y + (float)infoHoehe;
		this.m_infoLabel.m_Pos = pos2;
	}
	public void Paint()
	{
		if (!this.visible)
		{
			return;
		}
		GUI.DrawTexture(this.m_Pos, this.m_Bild);
		GUI.DrawTexture(this.BildPos, this.m_Portrait);
		this.m_namensLabel.Paint();
		this.m_infoLabel.Paint();
		// The count shows only for more than one; e.g. 3 with 1 used gives 2, Sprache text 284,
		// then 3.
		if (this.gefallenZahl > 1)
		{
			this.m_GefallenszahlLabel.m_Text = (this.gefallenZahl - this.verbrauchteGefallen).ToString() + " " + Sprache.Text(284) + " " + this.gefallenZahl.ToString();
			this.m_GefallenszahlLabel.Paint();
		}
	}
	public Texture2D m_Bild;
	public Label m_namensLabel;
	public Label m_GefallenszahlLabel;
	private Rect position;
	public int gefallenZahl;
	public int verbrauchteGefallen;
	public Label m_infoLabel;
	public Rect BildPos;
	public Rect FlaggenPos;
	public bool realesBild = true;
	public Texture2D m_Portrait;
	public Spieler m_Spieler;
	public bool visible = true;
}
