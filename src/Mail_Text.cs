/// <summary>
/// Maps a numeric mail type to a mail's localized subject, sender, body and link target, using
/// fixed strings from Sprache.TextMail, caller-supplied additionalInfo entries and the current
/// player's data. The four static lookups are separate switches over the same mailID values 0 to
/// 20, so a new mail type needs a case in each. An unmatched ID yields an empty string or
/// LinkZiel.keines. Body and link lookups also take a part index, textTeil or welcher, in the range
/// 0 to 2. Types 3, 10, 11 and 12 to 18 read some of their values from additionalInfo, so callers
/// must fill the indices those cases use.
/// </summary>
public class Mail_Text
{
	/// <summary>
	/// Most subjects come straight from TextMail 3 to 15. Type 3 puts additionalInfo[0] and a
	/// hyphen in front of its text, type 11 uses additionalInfo[0] unchanged, and the groups 12 to
	/// 18 and 19 to 20 each share one subject.
	/// </summary>
	public static string getMailSubject(int mailID, string[] additionalInfo)
	{
		string result = "";
		switch (mailID)
		{
		case 0:
			result = Sprache.TextMail(3);
			break;
		case 1:
			result = Sprache.TextMail(4);
			break;
		case 2:
			result = Sprache.TextMail(5);
			break;
		case 3:
			// For additionalInfo {"A"} the subject becomes "A-" followed by TextMail(6); a null
			// array throws a NullReferenceException and an empty one throws an
			// IndexOutOfRangeException.
			result = additionalInfo[0] + "-" + Sprache.TextMail(6);
			break;
		case 4:
			result = Sprache.TextMail(7);
			break;
		case 5:
			result = Sprache.TextMail(8);
			break;
		case 6:
			result = Sprache.TextMail(9);
			break;
		case 7:
			result = Sprache.TextMail(10);
			break;
		case 8:
			result = Sprache.TextMail(11);
			break;
		case 9:
			result = Sprache.TextMail(12);
			break;
		case 10:
			result = Sprache.TextMail(13);
			break;
		case 11:
			// Type 11 is the free-form mail that NutzerNotification.NotifyNutzer sends: its array
			// holds subject, sender and body at indices 0, 1 and 2.
			result = additionalInfo[0];
			break;
		case 12:
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
			result = Sprache.TextMail(14);
			break;
		case 19:
		case 20:
			result = Sprache.TextMail(15);
			break;
		}
		return result;
	}

	/// <summary>
	/// Senders use the same IDs as subjects. IDs 0 to 2 map to TextMail 18, 17 and 16 in reverse
	/// order. Types 10, 11 and 12 to 18 take the sender from additionalInfo, so callers of those
	/// types must supply it.
	/// </summary>
	public static string getMailSender(int mailID, string[] additionalInfo)
	{
		string result = "";
		switch (mailID)
		{
		case 0:
			result = Sprache.TextMail(18);
			break;
		case 1:
			result = Sprache.TextMail(17);
			break;
		case 2:
			result = Sprache.TextMail(16);
			break;
		case 3:
			result = Sprache.TextMail(19);
			break;
		case 4:
			result = Sprache.TextMail(20);
			break;
		case 5:
			result = Sprache.TextMail(21);
			break;
		case 6:
			result = Sprache.TextMail(22);
			break;
		case 7:
			result = Sprache.TextMail(23);
			break;
		case 8:
			result = Sprache.TextMail(24);
			break;
		case 9:
			result = Sprache.TextMail(25);
			break;
		case 10:
			result = additionalInfo[0];
			break;
		case 11:
			// Index 1 rather than 0, because type 11 keeps its subject at index 0.
			result = additionalInfo[1];
			break;
		case 12:
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
			result = additionalInfo[0];
			break;
		case 19:
		case 20:
			result = Sprache.TextMail(26);
			break;
		}
		return result;
	}

	/// <summary>
	/// Builds one part of a mail body, chosen by textTeil. Only types 1 and 2 have parts 1 and 2;
	/// every other type fills part 0 only and returns an empty string for other parts. Most bodies
	/// open with a greeting from TextMail 0, 1 or 2 plus the name of the player at
	/// Game.nutzer[Game.currentPlayer - 1], so currentPlayer is one-based and must be at least 1.
	/// </summary>
	public static string getMailText(int mailID, string[] additionalInfo, int textTeil = 0)
	{
		string text = "";
		switch (mailID)
		{
		case 0:
		{
			int num = textTeil;
			if (num == 0)
			{
				// Types 0 and 1 get the name through GetNamen(), while the later types read m_Name
				// directly.
				text = Sprache.TextMail(1) + " " + Game.nutzer[Game.currentPlayer - 1].GetNamen() + ",\n" + Sprache.TextMail(27);
				text = text + "\n\n" + Sprache.TextMail(28);
			}
			break;
		}
		case 1:
			switch (textTeil)
			{
			case 0:
				text = Sprache.TextMail(1) + " " + Game.nutzer[Game.currentPlayer - 1].GetNamen();
				text = text + "\n" + Sprache.TextMail(29);
				text = text + "\n" + Sprache.TextMail(30) + " ";
				text += Sprache.TextMail(31);
				break;
			case 1:
				// Parts 1 and 2 start with a newline so they follow part 0 on a new line when
				// shown after it.
				text = "\n" + Sprache.TextMail(32);
				break;
			case 2:
				text = "\n" + Sprache.TextMail(33);
				break;
			}
			break;
		case 2:
			switch (textTeil)
			{
			case 0:
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				// additionalInfo[0] is placed between TextMail 34 and 35, so type 2 needs at least
				// one entry.
				text = text + "\n" + Sprache.TextMail(34) + " " + additionalInfo[0] + " " + Sprache.TextMail(35);
				text = text + "\n" + Sprache.TextMail(36);
				break;
			case 1:
				text = text + "\n" + Sprache.TextMail(37);
				text = text + "\n" + Sprache.TextMail(38);
				break;
			case 2:
				text = text + "\n" + Sprache.TextMail(39);
				break;
			}
			break;
		case 3:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				// The type 3 body reads index 1, while its subject uses index 0, so both entries
				// are needed.
				text = text + "\n" + Sprache.TextMail(40) + " " + additionalInfo[1] + " " + Sprache.TextMail(41);
			}
			break;
		case 4:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				// The wording depends on the negotiation state when the text is built, not when
				// the mail arrived. getMailLinkziel makes the same check, so TextMail 43 goes with
				// the sponsorangebote link and TextMail 44 goes with no link.
				if (Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countAktiveSponsorverhandlungen() > 0)
				{
					text = text + "\n" + Sprache.TextMail(42) + " " + additionalInfo[0] + " " + Sprache.TextMail(43);
				}
				else
				{
					text = text + "\n" + Sprache.TextMail(42) + " " + additionalInfo[0] + " " + Sprache.TextMail(44);
				}
			}
			break;
		case 5:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				text = text + "\n" + Sprache.TextMail(45);
				text = text + "\n\n" + Sprache.TextMail(46);
			}
			break;
		case 6:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				text = text + "\n" + Sprache.TextMail(47);
				text = text + "\n\n" + Sprache.TextMail(48);
			}
			break;
		case 7:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				text = text + "\n" + Sprache.TextMail(71);
				text = text + "\n\n" + Sprache.TextMail(72);
			}
			break;
		case 8:
			if (textTeil == 0)
			{
				// Type 8 has no greeting or player name, only four TextMail lines.
				text = Sprache.TextMail(49);
				text = text + "\n" + Sprache.TextMail(50);
				text = text + "\n" + Sprache.TextMail(51);
				text = text + "\n" + Sprache.TextMail(52);
			}
			break;
		// Type 9 has no case here, so its body is always empty. Type 10 inserts additionalInfo[1]
		// twice, while its sender comes from index 0.
		case 10:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(0) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
				text = text + "\n" + Sprache.TextMail(53) + " " + additionalInfo[1] + " " + Sprache.TextMail(54);
				text = text + "\n\n" + Sprache.TextMail(55) + " " + additionalInfo[1] + " " + Sprache.TextMail(56);
			}
			break;
		case 11:
			if (textTeil == 0)
			{
				// The body of a type 11 mail is the text passed to NotifyNutzer, unchanged.
				text = additionalInfo[2];
			}
			break;
		case 12:
			if (textTeil == 0)
			{
				// Types 12 to 18 share one layout: a greeting, a line specific to the type, a
				// closing line (58 for types 12 to 14, 62 for 15, 64 for 16 to 18), TextMail 73,
				// and then a status line with health and happiness percentages read when the text
				// is built.
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(57);
				text = text + "\n\n" + Sprache.TextMail(58);
				text = text + "\n" + Sprache.TextMail(73);
				// With GetGesundheit() at 80 and m_Glueckslevel at 65, this line reads Text(467) +
				// ": 80% - " + Text(186) + ": 65%".
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 13:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(59);
				text = text + "\n\n" + Sprache.TextMail(58);
				text = text + "\n" + Sprache.TextMail(73);
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 14:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(60);
				text = text + "\n\n" + Sprache.TextMail(58);
				text = text + "\n" + Sprache.TextMail(73);
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 15:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(61);
				text = text + "\n\n" + Sprache.TextMail(62);
				text = text + "\n" + Sprache.TextMail(73);
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 16:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(63);
				text = text + "\n\n" + Sprache.TextMail(64);
				text = text + "\n" + Sprache.TextMail(73);
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 17:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(65);
				text = text + "\n\n" + Sprache.TextMail(64);
				text = text + "\n" + Sprache.TextMail(73);
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 18:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(2) + " " + Game.nutzer[Game.currentPlayer - 1].m_Name + ",";
				text = text + "\n" + Sprache.TextMail(66);
				text = text + "\n\n" + Sprache.TextMail(64);
				text = text + "\n" + Sprache.TextMail(73);
				text = text + "\n" + Sprache.Text(467) + ": " + Game.nutzer[Game.currentPlayer - 1].GetGesundheit().ToString() + "% - " + Sprache.Text(186) + ": " + Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel.ToString() + "%";
			}
			break;
		case 19:
			if (textTeil == 0)
			{
				// Types 19 and 20 carry no greeting and no player data.
				text = Sprache.TextMail(67);
				text = text + "\n" + Sprache.TextMail(68);
			}
			break;
		case 20:
			if (textTeil == 0)
			{
				text = Sprache.TextMail(69);
				text = text + "\n" + Sprache.TextMail(70);
			}
			break;
		}
		return text;
	}

	/// <summary>
	/// Returns where a mail's link leads, with welcher choosing among up to three links in the
	/// range 0 to 2. Any welcher or mailID without a case yields keines; this includes type 11,
	/// which has no case here.
	/// </summary>
	public static Mail_Text.LinkZiel getMailLinkziel(int mailID, int welcher = 0)
	{
		Mail_Text.LinkZiel result = Mail_Text.LinkZiel.keines;
		switch (mailID)
		{
		case 0:
			result = Mail_Text.LinkZiel.keines;
			break;
		case 1:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.trainingsplatz;
				break;
			case 1:
				result = Mail_Text.LinkZiel.beraterangebote;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 2:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.aktien;
				break;
			case 1:
				result = Mail_Text.LinkZiel.immobilien;
				break;
			case 2:
				result = Mail_Text.LinkZiel.investment;
				break;
			}
			break;
		case 3:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.beraterangebote;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 4:
			switch (welcher)
			{
			case 0:
				// This is checked on each call, so the link appears or disappears as sponsor
				// negotiations open or close, matching the body text chosen for type 4.
				if (Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countAktiveSponsorverhandlungen() > 0)
				{
					result = Mail_Text.LinkZiel.sponsorangebote;
				}
				else
				{
					result = Mail_Text.LinkZiel.keines;
				}
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 5:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.socialMedia;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 6:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.kostenEinnahmen;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 7:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 8:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.garage;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 9:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 10:
			switch (welcher)
			{
			case 0:
				result = Mail_Text.LinkZiel.interviews;
				break;
			case 1:
				result = Mail_Text.LinkZiel.keines;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 12:
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
			switch (welcher)
			{
			// Types 12 to 18 offer two links: part 0 goes to gesundheit and part 1 goes to
			// familie.
			case 0:
				result = Mail_Text.LinkZiel.gesundheit;
				break;
			case 1:
				result = Mail_Text.LinkZiel.familie;
				break;
			case 2:
				result = Mail_Text.LinkZiel.keines;
				break;
			}
			break;
		case 19:
		case 20:
			result = Mail_Text.LinkZiel.keines;
			break;
		}
		return result;
	}

	/// <summary>
	/// These are the destinations a mail link can name; keines is the default result when no link
	/// applies.
	/// </summary>
	public enum LinkZiel
	{
		keines,
		trainingsplatz,
		beraterangebote,
		aktien,
		immobilien,
		investment,
		sponsorangebote,
		socialMedia,
		garage,
		kostenEinnahmen,
		interviews,
		gesundheit,
		familie
	}
}
