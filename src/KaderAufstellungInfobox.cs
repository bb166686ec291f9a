/*
 * Draws a player info card: a background chosen by ownership, a portrait with a flag in its
 * lower-left corner, and centred rows for name, strength and extra info set through the setters.
 * Assigning m_Pos lays out every part, and PaintInfobox draws them each frame and reports a
 * right-click release on the card.
 */
using UnityEngine;

public class KaderAufstellungInfobox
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
			// The constructor never calls this, so the parts have no layout until m_Pos is first
			// assigned.
			this.RecalcPositions();
		}
	}

	public KaderAufstellungInfobox()
	{
		this.visible = true;
		this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_Solid;
		this.m_namensLabel = new Label();
		this.m_namensLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_namensLabel.m_FontStyle = FontStyle.Bold;
		this.m_namensLabel.m_Fontgr = 14;
		this.m_StaerkeLabel = new Label();
		this.m_StaerkeLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.m_StaerkeLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_StaerkeLabel.m_Fontgr = 14;
		this.m_infoLabel = new Label();
		this.m_infoLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.m_infoLabel.m_Farbe = Enums.Farbe.schwarz;
		this.m_infoLabel.m_Fontgr = 14;
	}

	/// <summary>
	/// Splits the height into rows of a third. With height 150, a row is 49.5, the spacing 7.5, and
	/// the portrait a (int)100.5 = 100 square under the name row, with a flag 20 high and 30 wide
	/// along its bottom. The strength row starts 7.5 below the name row, and the info row 7.5 below
	/// that.
	/// </summary>
	private void RecalcPositions()
	{
		float zeilenHoehe = this.m_Pos.height * 0.33f;
		int bildGroesse = (int)(this.m_Pos.height - zeilenHoehe);
		float abstand = this.m_Pos.height * 0.05f;
		this.m_namensLabel.m_Pos = this.m_Pos;
		this.m_namensLabel.m_Pos.yMax = this.m_namensLabel.m_Pos.y + zeilenHoehe;
		this.BildPos = this.m_Pos;
		this.BildPos.xMax = this.BildPos.x + (float)bildGroesse;
		this.BildPos.y = this.m_Pos.y + zeilenHoehe;
		this.BildPos.yMax = this.BildPos.y + (float)bildGroesse;
		this.FlaggenPos = this.BildPos;
		this.FlaggenPos.y = this.BildPos.yMax - (float)((int)(this.BildPos.width * 0.2f));
		this.FlaggenPos.yMax = this.BildPos.yMax;
		this.FlaggenPos.xMax = this.FlaggenPos.x + this.FlaggenPos.height * 1.5f;
		Rect staerkePos = this.m_namensLabel.m_Pos;
		staerkePos.y = this.m_namensLabel.m_Pos.yMax + abstand;
		staerkePos.yMax = staerkePos.y + zeilenHoehe;
		this.m_StaerkeLabel.m_Pos = staerkePos;
		Rect infoPos = staerkePos;
		infoPos.y = staerkePos.yMax + abstand;
		infoPos.yMax = infoPos.y + zeilenHoehe;
		this.m_infoLabel.m_Pos = infoPos;
	}

	/// <summary>
	/// Shows the highlighted card when m_Spieler is the home or guest user's player in multiplayer,
	/// or the current player's in single play. A hidden box draws nothing and returns false. The
	/// portrait and flag are skipped when null, and the flag is drawn over the portrait.
	/// </summary>
	public bool PaintInfobox()
	{
		if (!this.visible)
		{
			return false;
		}
		if (Game.istMultiplayerSpiel)
		{
			if (this.m_Spieler == Game.pNutzerHeim.m_NutzerSpieler || this.m_Spieler == Game.pNutzerGast.m_NutzerSpieler)
			{
				this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_SolidEigen;
			}
			else
			{
				this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_Solid;
			}
		}
		else if (this.m_Spieler == Game.getcurrentPlayer().m_NutzerSpieler)
		{
			this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_SolidEigen;
		}
		else
		{
			this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_Solid;
		}
		GUI.DrawTexture(this.m_Pos, this.m_Bild);
		if (this.m_Portrait != null)
		{
			GUI.DrawTexture(this.BildPos, this.m_Portrait);
		}
		if (this.m_Flagge != null)
		{
			GUI.DrawTexture(this.FlaggenPos, this.m_Flagge);
		}
		this.m_namensLabel.Paint();
		this.m_infoLabel.Paint();
		this.m_StaerkeLabel.Paint();
		return Input.GetMouseButtonUp(1) && HF.MausRect(this.m_Pos);
	}

	public void setStaerke(string newBezeichnung)
	{
		this.m_StaerkeLabel.m_Text = newBezeichnung;
	}

	public void setSpielerName(string newName)
	{
		this.m_namensLabel.m_Text = newName;
	}

	public void setInfoText(string newInfo)
	{
		this.m_infoLabel.m_Text = newInfo;
	}

	public Texture2D m_Bild;

	private Label m_namensLabel;

	private Label m_StaerkeLabel;

	private Label m_infoLabel;

	public Texture2D m_Portrait;

	public Texture2D m_Flagge;

	public Spieler m_Spieler;

	private Rect position;

	public Rect BildPos;

	public Rect FlaggenPos;

	public bool realesBild = true;

	public bool visible = true;
}
