/*
 * Draws a card button with a portrait, name, class and sympathy labels and a sympathy bar, all
 * laid out as fractions of the card's height and width.
 */
using UnityEngine;

public class TrainerVisitenkarte : Bildbutton
{
	public Label m_SympathieTextLabel;
	public Label m_TrainerInfoLabel;
	public Label m_namensLabel;
	public Texture2D m_Portrait;
	public int sympathie;
	public bool visible = true;

	public TrainerVisitenkarte()
	{
		m_Bild = aqp.m_TrainerVisitenkarte;
		m_Bild_h = aqp.m_TrainerVisitenkarte_h;
		m_Bild_s = aqp.m_TrainerVisitenkarte_s;

		//Sympathielabel allocation
		m_SympathieTextLabel = new Label();
		m_SympathieTextLabel.m_Alligment = TextAnchor.UpperLeft;
		m_SympathieTextLabel.m_Farbe = Enums.Farbe.weiss;
		m_SympathieTextLabel.m_Fontgr = 16;
		m_SympathieTextLabel.m_Text = Sprache.Text(596); //Sympathie:

		visible = true;

		//NamensLabel allocation
		m_namensLabel = new Label();
		m_namensLabel.m_Alligment = TextAnchor.UpperLeft;
		m_namensLabel.m_Farbe = Enums.Farbe.weiss;
		m_namensLabel.m_Fontgr = 16;
		m_namensLabel.m_Text = Sprache.Text(589); //Trainername:


		m_TrainerInfoLabel = new Label();
		m_TrainerInfoLabel.m_Alligment = TextAnchor.UpperLeft;
		m_TrainerInfoLabel.m_Farbe = Enums.Farbe.weiss;
		m_TrainerInfoLabel.m_Fontgr = 16;
		m_TrainerInfoLabel.m_Text = Sprache.Text(594); //Klasse: 


	}

	/// <summary>
	/// Returns false without drawing when invisible, otherwise whatever the base button's Paint
	/// returns. bildModus 0 draws a portrait 0.6 of the card height wide, 1 draws a strip 5.7 times
	/// 0.4 of the height, and other values stretch it across the whole card width.
	/// </summary>
	public bool Paint(int bildModus = 0)
	{
		if (!visible) { return false; }
		bool ret = base.Paint();

		Rect nurBildPos = m_Pos;
		int breiteBild = (int)(m_Pos.height * 0.6);
		int rand = (int)(m_Pos.height * 0.12);

		switch (bildModus)
		{
			case 0:
				breiteBild = (int)(m_Pos.height * 0.6);
				nurBildPos.x = m_Pos.x + rand;
				nurBildPos.xMax = nurBildPos.x + breiteBild;
				break;
			case 1:
				breiteBild = (int)(m_Pos.height * 0.4);
				nurBildPos.xMax = nurBildPos.x + (int)(breiteBild * 5.7);
				break;
		}

		nurBildPos.y = m_Pos.y + rand;
		nurBildPos.yMax = nurBildPos.y + breiteBild;

		if (m_Portrait != null)
		{
			GUI.DrawTexture(nurBildPos, m_Portrait);
		}

		float lineSpacing = 1.03f;

		//Trainer Name Label
		Rect posTrainerName = nurBildPos;
		posTrainerName.x = nurBildPos.xMax + rand;
		// Example with mode 0 and a 400 by 100 card: rand is 12 and the portrait 60, so the name
		// label starts 84 in, breiteTrainer is (int)(328 * 0.7) = 229, and the label is 30 high.
		int breiteTrainer = (int)(((m_Pos.width - (breiteBild + rand)) * 0.7f));
		posTrainerName.xMax = posTrainerName.x + breiteTrainer * 1.5f;
		posTrainerName.yMax = posTrainerName.y + (int)((breiteBild) * 0.5f);
		m_namensLabel.m_Pos = posTrainerName;
		m_namensLabel.Paint();


		//Sympathie Label
		Rect posSympathie = posTrainerName;
		// The int cast truncates the spacing, so a 30-high label moves the next row down by 30,
		// not 30.9.
		posSympathie.y = posTrainerName.y + (int)(posTrainerName.height * lineSpacing);
		posSympathie.yMax = posSympathie.y + posTrainerName.height;
		posSympathie.xMax = posSympathie.x + breiteTrainer * 0.3f;
		m_SympathieTextLabel.m_Pos = posSympathie;
		m_SympathieTextLabel.Paint();

		//Trainer Info Label
		Rect posTrainerInfo = posSympathie;
		posTrainerInfo.y = posSympathie.y + (int)(posSympathie.height * lineSpacing);
		posTrainerInfo.yMax = posTrainerInfo.y + posSympathie.height;
		posTrainerInfo.x = posTrainerName.x;
		posTrainerInfo.xMax = posTrainerName.xMax;
		m_TrainerInfoLabel.m_Pos = posTrainerInfo;
		m_TrainerInfoLabel.Paint();

		//Sympathie Balken
		Rect balkenRechteck = posSympathie;
		balkenRechteck.x = posSympathie.xMax;
		balkenRechteck.xMax = m_Pos.xMax - rand;
		// The bar runs from the end of the sympathy text to rand before the card's right edge, and
		// its height is 7 percent of that length; in the example above it is about 235 wide and 16
		// high.
		balkenRechteck.yMax = balkenRechteck.y + balkenRechteck.width * 0.07f;
		GBalken.PaintNBalkenmitText(balkenRechteck, sympathie, 0, 0, "");

		return ret;
	}
}
