/// <summary>
/// Holds game-wide economy rules. EZBTreffen moves the shared rate Finanzen.ezbZins in steps of
/// 0.25 and, after a random move, mails players and refreshes their offers. GetInflation derives a
/// per-mille surcharge from the years played, and the AddInflation overloads add that surcharge to
/// an amount in place.
/// </summary>
public class Wirtschaft
{
	public static void EZBTreffen()
	{
		float zins = Finanzen.ezbZins;
		// The roll goes up 10 when the rate is above 8 and down 10 when it is below 2, which makes
		// a cut more likely at high rates and less likely at low ones.
		int zufall = RandN.GetZufall(100);
		int ergebnis = 0;
		if (zins > 8)
		{
			zufall += 10;
		}

		if (zins < 2)
		{
			zufall -= 10;
		}

		// Bounds are checked first: below three times MinEzB the rate rises, above MaxEZB it
		// falls, and only in between does the roll decide. Bound-driven steps leave ergebnis at 0,
		// so they send no mail and refresh nothing.
		if (Finanzen.ezbZins < SC_SettingFinanzen.MinEzB * 3)
		{
			Finanzen.ezbZins += 0.25f;
		}
		// nur senken, wenn der Zins höher ist, als der höchste mögliche Zins
		else if (Finanzen.ezbZins > SC_SettingFinanzen.MaxEZB)
		{
			Finanzen.ezbZins -= 0.25f;
		}
        else if (zufall < 50)
        {
            ergebnis = 0;
        }
        else if (zufall < 75)
		{
			Finanzen.ezbZins += 0.25f;
			ergebnis = 1;
		}
		else
		{
			Finanzen.ezbZins -= 0.25f;
			ergebnis = 2;
		}

		// Only a random raise (1) or cut (2) reaches this block. A player gets a mail only if an
		// adviser is hired, but every player's six anlagenAngebote entries and SKrediteEZB are
		// refreshed, with the adviser flag passed on.
		if (ergebnis != 0)
		{
			// Nachricht schreiben
			for (int i = 0; i < Game.MitspielerAnzahl; i++)
			{
				bool ob_Berater = false;
				if (Game.nutzer[i].angestellte.m_Berater != null)
				{
					ob_Berater = true;
					string notifSubject = Sprache.Text(2089);

					string notifText = Sprache.Text(2090) + " " + Game.nutzer[i].m_Vorname + ",\n";
					if (ergebnis == 2)
					{
						notifText = notifText + Sprache.Text(2091) + " " + Finanzen.ezbZins.ToString() + Sprache.Text(2092) + "\n";
						notifText += Sprache.Text(2093);
					}
					else if (ergebnis == 1)
					{
						notifText = notifText + Sprache.Text(2094) + " " + Finanzen.ezbZins.ToString() + Sprache.Text(2095) + "\n";
						notifText += Sprache.Text(2096);
					}

					Game.nutzer[i].m_NutzerNotification.NotifyNutzer(Game.nutzer[i], NutzerNotification.notificationArt.nurMail, notifSubject, Game.nutzer[i].angestellte.m_Berater.getName(), notifText);
				}

				Game.nutzer[i].finanzen.anlagenAngebote[0].Restore(ob_Berater);
				Game.nutzer[i].finanzen.anlagenAngebote[1].Restore(ob_Berater);
				Game.nutzer[i].finanzen.anlagenAngebote[2].Restore(ob_Berater);
				Game.nutzer[i].finanzen.anlagenAngebote[3].Restore(ob_Berater);
				Game.nutzer[i].finanzen.anlagenAngebote[4].Restore(ob_Berater);
				Game.nutzer[i].finanzen.anlagenAngebote[5].Restore(ob_Berater);
				Game.nutzer[i].finanzen.SKrediteEZB(ob_Berater);
			}
		}
	}

	public static void AddInflation(ref uint Betrag)
	{
		// The surcharge is per mille of the amount: 500000 with inflation 18 gives 500000*18/1000
		// = 9000, so Betrag becomes 509000. Above 1000000 the division runs first to keep the
		// product smaller, which drops the remainder below 1000 before scaling.
		uint addBetrag = Betrag;
		if (addBetrag > 1000000)
		{
			addBetrag /= 1000;
			addBetrag *= (uint)GetInflation();
		}
		else
		{
			addBetrag *= (uint)GetInflation();
			addBetrag /= 1000;

		}
		Betrag = Betrag + addBetrag;

	}

	public static void AddInflation(ref int Betrag)
	{
		// Uses the same per-mille step as the uint overload, computed in uint and cast back to
		// int.
		uint addBetrag = (uint)Betrag;
		if (addBetrag > 1000000)
		{
			addBetrag /= 1000;
			addBetrag *= (uint)GetInflation();
		}
		else
		{
			addBetrag *= (uint)GetInflation();
			addBetrag /= 1000;
		}
		Betrag = Betrag + (int)addBetrag;
	}

	public static int GetInflation()
	{
		Welt weltbasis = Main.instance.GetSpielewelt();

		int inflater = 0;
		// Counts whole years since m_Startjahr, one fewer before month 7, so the surcharge steps
		// up once per year at month 7.
		int aktYear = (int)Main.instance.GetSpielewelt().weltKalender.getaktJahr();
		aktYear -= weltbasis.m_Startjahr;
		int i = 0;

		if (Main.instance.GetSpielewelt().weltKalender.getMonat() < 7)
		{
			aktYear--;
		}


		// Each year multiplies by 1.012 with integer truncation and adds 6: 0, 6, 12, 18, so three
		// years give 18 per mille. The 1.012 factor only adds anything once the value reaches 84.
		while (i < aktYear)
		{
			inflater *= 1012;
			inflater /= 1000;
			inflater += 6; 
			i++;
		}
		return inflater;
	}
}
