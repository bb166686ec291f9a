/*
 * Draws a sponsor offer card: the base button image, a portrait and two white labels, all placed
 * as fractions of the card width.
 */
using UnityEngine;

public class SponsorVisitenkarte : Bildbutton
{
	public Label m_namensLabel;

	public Label m_infoLabel;

	public Texture2D m_Portrait;

	public bool visible = true;

	public SponsorVisitenkarte()
	{
		m_Bild = aqp.m_SponsorAngebotsKarte;
		m_Bild_h = aqp.m_SponsorAngebotskarte_h;
		m_namensLabel = new Label();
		m_namensLabel.m_Alligment = TextAnchor.UpperLeft;
		m_namensLabel.m_Farbe = Enums.Farbe.weiss;
		m_namensLabel.m_Fontgr = 24;
		visible = true;
		m_infoLabel = new Label();
		m_infoLabel.m_Alligment = TextAnchor.UpperLeft;
		m_infoLabel.m_Farbe = Enums.Farbe.weiss;
		m_infoLabel.m_Fontgr = 16;
	}

	/// <summary>
	/// Returns the base button's click, or false without drawing when hidden. On a card 500 pixels
	/// wide the portrait is 240x60 at offsets 20 and 10. The name label starts 80 pixels down and
	/// is 40 high; the info label starts 125 down and is 125 high.
	/// </summary>
	public bool Paint(int bildModus = 0)
	{
		if (!visible)
		{
			return false;
		}
		bool result = base.Paint();
		Rect position = m_Pos;
		int portraitHoehe = (int)((double)m_Pos.width * 0.12);
		int abstandOben = (int)((double)m_Pos.width * 0.02);
		position.x = m_Pos.x + (int)((double)m_Pos.width * 0.04);
		position.xMax = position.x + (int)((float)portraitHoehe * 4f);
		position.y = m_Pos.y + (float)abstandOben;
		position.yMax = position.y + (float)portraitHoehe;
		if (m_Portrait != null)
		{
			GUI.DrawTexture(position, m_Portrait);
		}
		m_namensLabel.m_Pos = m_Pos;
		m_namensLabel.m_Pos.x = m_Pos.x + (int)((double)m_Pos.width * 0.06);
		m_namensLabel.m_Pos.xMax = position.xMax;
		m_namensLabel.m_Pos.y = m_Pos.y + (int)((double)m_Pos.width * 0.16);
		m_namensLabel.m_Pos.yMax = m_namensLabel.m_Pos.y + (int)((double)m_Pos.width * 0.08);
		m_namensLabel.Paint();
		m_infoLabel.m_Pos = m_Pos;
		m_infoLabel.m_Pos.x = m_namensLabel.m_Pos.x;
		m_infoLabel.m_Pos.xMax = m_Pos.xMax;
		m_infoLabel.m_Pos.y = m_Pos.y + (int)((double)m_Pos.width * 0.25);
		m_infoLabel.m_Pos.yMax = m_infoLabel.m_Pos.y + (int)((double)m_Pos.width * 0.25);
		m_infoLabel.Paint();
		return result;
	}
}
