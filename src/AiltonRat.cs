/*
 * Models one paid piece of advice, chosen by an ID from 0 to 29, that a user can buy to raise
 * training values or trigger game effects. FillRat turns an ID into a price, a lockout length and
 * up to five display lines. ResultatAnwenden then starts the lockout, books the cost and applies
 * the matching effects to the owning user. GetResultText feeds those lines to the caller. Load and
 * Save persist only the running lockout counter. FillRat must run before ResultatAnwenden, because
 * the cost and lockout length it applies are the ones FillRat last stored.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// One instance holds the state of a single advice slot. Every field except m_Zeitsperre is rebuilt
/// from the ID by FillRat, which is why Save and Load leave them out.
/// </summary>
public class AiltonRat
{
	/// <summary>
	/// Current lockout counter. ResultatAnwenden sets it to m_ZeitsperreDauer, FillRat resets it to
	/// 0 for IDs 0–29, and it is the only field written by Save and read by Load.
	/// </summary>
	public byte m_Zeitsperre;
	public byte m_ZeitsperreDauer;
	public Nutzer pNutzer;
	public int m_ID;
	public string m_Text;
	public string m_Bild;
	/// <summary>
	/// Price in euros that ResultatAnwenden books through AusgabenVerrechnen. It is unsigned, so it
	/// is never negative; the minus sign appears only in the display text.
	/// </summary>
	public uint m_Kosten;
	public ushort m_Zeitkosten;
	/// <summary>
	/// Five display slots. Slot 0 holds the main effect, slot 1 the cost line and slot 2 the text
	/// that GetResultText prefixes with the lockout length. Slots 3 and 4 hold extra effects and
	/// are only filled for IDs 15 and up.
	/// </summary>
	public string[] m_ResultText = new string[5];

	/// <summary>
	/// Until FillRat runs, the price is the 10,000,000 placeholder and the lockout length keeps the
	/// byte default of 0. Calling ResultatAnwenden before FillRat would therefore charge that
	/// placeholder.
	/// </summary>
	public AiltonRat(Nutzer dNutzer)
	{
		m_Kosten = 10000000u;
		m_Zeitkosten = 0;
		m_Bild = "";
		m_Zeitsperre = 12;
		pNutzer = dNutzer;
	}

	/// <summary>
	/// Configures the instance for advice ID i. For an ID outside 0–29, no case matches and all
	/// five result lines stay empty. Price, lockout fields and m_Text then keep their previous
	/// values; for IDs from 30 up, m_Text is not touched at all.
	/// </summary>
	public void FillRat(int i)
	{
		m_ID = i;
		// IDs below 15 are training-value advices, and their title is the name of the
		// TrainingsWertTyp with the same number. IDs 15 and up set their own title inside their
		// switch case.
		if (i < 15)
		{
			m_Text = Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)i);
		}
		m_ResultText[0] = "";
		m_ResultText[1] = "";
		m_ResultText[2] = "";
		m_ResultText[3] = "";
		m_ResultText[4] = "";
		// Each case sets m_Zeitsperre to 0, so calling FillRat after Load discards the loaded
		// lockout; the call order matters. The " + n" amounts in the texts mirror the amounts in
		// ResultatAnwenden, so changing one side means changing the other.
		switch (m_ID)
		{
		// Worked example: ID 0 costs 150000 with a lockout of 12. Slot 0 reads Text(72) + " + 10",
		// matching the +10 Torinstinkt in ResultatAnwenden. Slot 1 reads Text(171) + " -" plus the
		// formatted 150000 and " €".
		case 0:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 150000u;
			m_ResultText[0] = Sprache.Text(72) + " + 10";
			// The cost line is built after m_Kosten is assigned in the same case, so it always
			// shows the current ID's price, never the previous one.
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 1:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 18;
			m_Kosten = 400000u;
			m_ResultText[0] = Sprache.Text(73) + " + 15";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 2:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 300000u;
			m_ResultText[0] = Sprache.Text(74) + " + 12";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 3:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 400000u;
			m_ResultText[0] = Sprache.Text(75) + " + 15";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 4:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 20;
			m_Kosten = 200000u;
			m_ResultText[0] = Sprache.Text(76) + " + 15";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 5:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 400000u;
			m_ResultText[0] = Sprache.Text(77) + " + 15";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 6:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 100000u;
			m_ResultText[0] = Sprache.Text(78) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 7:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 300000u;
			m_ResultText[0] = Sprache.Text(79) + " + 12";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 8:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 50000u;
			m_ResultText[0] = Sprache.Text(80) + " + 5";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 9:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 18;
			m_Kosten = 400000u;
			m_ResultText[0] = Sprache.Text(81) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 10:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 150000u;
			m_ResultText[0] = Sprache.Text(82) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 11:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 200000u;
			m_ResultText[0] = Sprache.Text(83) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 12:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 1000000u;
			m_ResultText[0] = Sprache.Text(84) + " + 20";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 13:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 1000000u;
			m_ResultText[0] = Sprache.Text(85) + " + 25";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 14:
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 300000u;
			m_ResultText[0] = Sprache.Text(86) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		// From here on the advice is not tied to one training value. The title comes from Sprache,
		// and slot 3, or slots 3 and 4, list the secondary effects that ResultatAnwenden applies.
		case 15:
			m_Text = Sprache.Text(177);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 200000u;
			m_ResultText[0] = Sprache.Text(178) + " + 10";
			m_ResultText[3] = Sprache.Text(179);
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 16:
			m_Text = Sprache.Text(176);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 200000u;
			m_ResultText[0] = Sprache.Text(180) + " + 10";
			m_ResultText[3] = Sprache.Text(181) + " + 10";
			m_ResultText[4] = Sprache.Text(182) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 17:
			m_Text = Sprache.Text(183);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 300000u;
			// Percentage texts pair with WirkungAusfuehren amounts of the same number. Here "+
			// 30%" corresponds to the Follower effect of 30 in case 17 of ResultatAnwenden.
			m_ResultText[0] = Sprache.Text(184) + " + 30%";
			m_ResultText[3] = Sprache.Text(84) + " + 10";
			m_ResultText[4] = Sprache.Text(178) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 18:
			m_Text = Sprache.Text(185);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 400000u;
			m_ResultText[0] = Sprache.Text(179);
			m_ResultText[3] = Sprache.Text(84) + " + 10";
			m_ResultText[4] = Sprache.Text(178) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 19:
			m_Text = Sprache.Text(187);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 600000u;
			m_ResultText[0] = Sprache.Text(188) + " + 10%";
			m_ResultText[3] = Sprache.Text(72) + " + 10";
			m_ResultText[4] = Sprache.Text(74) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 20:
			m_Text = Sprache.Text(189);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 50000u;
			m_ResultText[0] = Sprache.Text(191) + " + 10%";
			m_ResultText[3] = Sprache.Text(190) + " + 10%";
			m_ResultText[4] = Sprache.Text(184) + " + 30%";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 21:
			m_Text = Sprache.Text(192);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 12;
			m_Kosten = 300000u;
			m_ResultText[0] = Sprache.Text(179);
			m_ResultText[3] = Sprache.Text(84) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 22:
			m_Text = Sprache.Text(193);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 15;
			m_Kosten = 100000u;
			m_ResultText[0] = Sprache.Text(188) + " + 10%";
			m_ResultText[3] = Sprache.Text(84) + " + 20";
			m_ResultText[4] = Sprache.Text(184) + " + 30%";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 23:
			m_Text = Sprache.Text(194);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 300000u;
			// Text(195) and Text(196) frame a reduction of 14, the same value passed as
			// Verletzungszeit in case 23 of ResultatAnwenden. Case 24 uses 7 in both places.
			m_ResultText[0] = Sprache.Text(195) + " - 14 " + Sprache.Text(196);
			m_ResultText[3] = Sprache.Text(86) + " + 20";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 24:
			m_Text = Sprache.Text(197);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 300000u;
			m_ResultText[0] = Sprache.Text(195) + " -7 " + Sprache.Text(196);
			m_ResultText[3] = Sprache.Text(86) + " + 20";
			m_ResultText[4] = Sprache.Text(84) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 25:
			m_Text = Sprache.Text(198);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 100000u;
			m_ResultText[0] = Sprache.Text(199) + " +30%";
			m_ResultText[3] = Sprache.Text(200) + " + 20%";
			m_ResultText[4] = Sprache.Text(184) + " + 20%";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 26:
			m_Text = Sprache.Text(201);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 50000u;
			m_ResultText[0] = Sprache.Text(190) + " + 10%";
			m_ResultText[3] = Sprache.Text(186) + " + 30%";
			m_ResultText[4] = Sprache.Text(84) + " + 10";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 27:
			m_Text = Sprache.Text(202);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 24;
			m_Kosten = 100000u;
			m_ResultText[0] = Sprache.Text(203) + " + 40%";
			m_ResultText[3] = Sprache.Text(186) + " + 20%";
			m_ResultText[4] = Sprache.Text(204) + " + 200";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 28:
			m_Text = Sprache.Text(205);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 18;
			m_Kosten = 200000u;
			m_ResultText[0] = Sprache.Text(86) + " + 30";
			m_ResultText[3] = Sprache.Text(84) + " + 20";
			m_ResultText[4] = Sprache.Text(186) + " + 20%";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		case 29:
			m_Text = Sprache.Text(206);
			m_Zeitsperre = 0;
			m_ZeitsperreDauer = 28;
			m_Kosten = 200000u;
			m_ResultText[0] = Sprache.Text(179);
			m_ResultText[3] = Sprache.Text(86) + " + 20";
			m_ResultText[4] = Sprache.Text(186) + " + 20%";
			m_ResultText[1] = Sprache.Text(171) + " -" + HF.FormatGTZ(m_Kosten) + " €";
			m_ResultText[2] = Sprache.Text(172);
			break;
		}
	}

	/// <summary>
	/// Applies the advice for the current m_ID. Each case starts the lockout, books m_Kosten under
	/// the AiltonRatschlag account movement with the advice title as label, then adds its effects.
	/// This method does not check m_Zeitsperre or the user's balance, so the caller decides whether
	/// the advice may be bought. An ID outside 0–29 does nothing.
	/// </summary>
	public void ResultatAnwenden()
	{
		switch (m_ID)
		{
		case 0:
			// The lockout is set before the cost is booked and the effects run. If a later call
			// throws, the lockout and any booking already made stay in place.
			m_Zeitsperre = m_ZeitsperreDauer;
			// The label passed here is the same Sprache text FillRat used for slot 0 of this ID,
			// so the booking and the display name match.
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(72));
			// The amount, 10, is the number shown in FillRat's slot 0 for ID 0; training cases
			// 0–14 all follow this one-to-one pairing.
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 10);
			break;
		case 1:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(73));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung, 15);
			break;
		case 2:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(74));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Passspiel, 12);
			break;
		case 3:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(75));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.ErsterKontakt, 15);
			break;
		case 4:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(76));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Freistoesse, 15);
			break;
		case 5:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(77));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Elfmeter, 15);
			break;
		case 6:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(78));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Schusstaerke, 10);
			break;
		case 7:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(79));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Schusstechnik, 12);
			break;
		case 8:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(80));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Kopfball, 5);
			break;
		case 9:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(81));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 10);
			break;
		case 10:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(82));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Schnelligkeit, 10);
			break;
		case 11:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(83));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.PhysisKraft, 10);
			break;
		case 12:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(84));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 20);
			break;
		case 13:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(85));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Cleverness, 25);
			break;
		case 14:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(86));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Fitness, 10);
			break;
		case 15:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(177));
			// WirkungAusfuehren receives only the effect kind and the amount, so selectedTrainer
			// is set on the user's sympathy object just before each trainer-related call. Here
			// trainer 0 gets +10 sympathy and then the lineup bonus of 100.
			pNutzer.m_Sympathie.selectedTrainer = 0;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, 10);
			pNutzer.m_Sympathie.selectedTrainer = 0;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Aufstellungsbonus, 100);
			break;
		case 16:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(176));
			// Case 16 walks trainers 1, 2 and 3 in turn, giving each +10 sympathy. The field is
			// reassigned before every call and ends at 3 after the case.
			pNutzer.m_Sympathie.selectedTrainer = 1;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, 10);
			pNutzer.m_Sympathie.selectedTrainer = 2;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, 10);
			pNutzer.m_Sympathie.selectedTrainer = 3;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, 10);
			break;
		case 17:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(183));
			// The Follower effect is called without touching selectedTrainer. The assignment to 0
			// comes right before the Trainersympathie call that follows.
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Follower, 30);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 10);
			pNutzer.m_Sympathie.selectedTrainer = 0;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, 10);
			break;
		case 18:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(185));
			pNutzer.m_Sympathie.selectedTrainer = 0;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Aufstellungsbonus, 100);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 10);
			pNutzer.m_Sympathie.selectedTrainer = 0;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, 10);
			break;
		case 19:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(187));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mannschaftssympathie, 10);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 10);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Passspiel, 10);
			break;
		case 20:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(189));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mediensympathie, 10);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.SponsorGehalt, 10);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Follower, 30);
			break;
		case 21:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(192));
			// Unlike cases 15, 18 and 29, this Aufstellungsbonus call is not preceded by a
			// selectedTrainer assignment, so it runs with whatever value the field already holds.
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Aufstellungsbonus, 100);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 10);
			break;
		case 22:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(193));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mannschaftssympathie, 10);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 20);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Follower, 30);
			break;
		case 23:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(194));
			// The Verletzungszeit amount 14 is the number FillRat shows with Text(195) for ID 23.
			// Case 24 passes 7 the same way.
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Verletzungszeit, 14);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Fitness, 20);
			break;
		case 24:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(197));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Verletzungszeit, 7);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Fitness, 20);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 10);
			break;
		case 25:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(198));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mediensympathie, 30);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fansympahtie, 20);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Follower, 20);
			break;
		case 26:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(201));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.SponsorGehalt, 10);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 30);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 10);
			break;
		case 27:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(202));
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 40);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 20);
			// Fame receives 200, the only three-digit effect among these advices, and matches the
			// " + 200" shown in slot 4 for ID 27.
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fame, 200);
			break;
		case 28:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(205));
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Fitness, 30);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 20);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 20);
			break;
		case 29:
			m_Zeitsperre = m_ZeitsperreDauer;
			pNutzer.AusgabenVerrechnen(m_Kosten, Kalkulation.Kontobewegung.AiltonRatschlag, Sprache.Text(206));
			pNutzer.m_Sympathie.selectedTrainer = 0;
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Aufstellungsbonus, 100);
			pNutzer.m_NutzerSpieler.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Fitness, 20);
			Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 20);
			break;
		}
	}

	public string GetResultText(int i)
	{
		if (i == 2)
		{
			return m_ZeitsperreDauer.ToString() + " " + m_ResultText[2];
		}
		return m_ResultText[i];
	}

	/// <summary>
	/// Restores the lockout counter as a single byte under the key "m_Zeitsperre". It yields once
	/// so a caller stepping through several loaders can advance one step at a time.
	/// </summary>
	public IEnumerator Load(int vers = 0)
	{
		m_Zeitsperre = LoadClass.LadeByte("m_Zeitsperre");
		yield return true;
	}

	/// <summary>
	/// Writes only the lockout counter, mirroring Load. SaveByte takes no key while LadeByte does,
	/// so the write order relative to other saved values has to match the read order.
	/// </summary>
	public IEnumerator Save(int vers = 0)
	{
		LoadClass.SaveByte(m_Zeitsperre);
		yield return true;
	}
}
