/*
 * Chooses what kind of chance a script entry becomes and how it ends. A singleton created once
 * keeps the SC_Ablauf and the current script entry. A kind can come from a fixed cycle of seven,
 * driven by the static Reihenfolge counter, or from a weighted random roll against the shares in
 * SC_SettingSpiel. Whether a goal falls comes either from SC_SpielszeneSim values or from an xGoal
 * roll. ResultNachTor then turns the kind and the goal flag into a result, rolling again for how
 * play restarts after a miss.
 */
using UnityEngine;

public class SC_Chance_GL
{
	public static SC_Chance_GL instance;

	private SC_Ablauf ablauf;

	public MatchEvent DrehbuchEintrag;

	public static int Reihenfolge;

	/// <summary>
	/// Creates the singleton only on the first call. Later calls return it with its first SC_Ablauf
	/// and ignore Dablauf. Reihenfolge is reset only when the singleton is created.
	/// </summary>
	public static SC_Chance_GL getIn(SC_Ablauf Dablauf)
	{
		if (instance == null)
		{
			instance = new SC_Chance_GL();
			instance.ablauf = Dablauf;
			Reihenfolge = 0;
		}
		return instance;
	}

	/// <summary>
	/// The kinds follow in a fixed order: Elfmeter, Freistoss, Torschuss, Ecke, Zweikampf,
	/// Steilpass, EckeKopf, and after EckeKopf the counter goes back to 0. A counter outside 0 to 6
	/// returns Nichts and stays unchanged.
	/// </summary>
	public static MatchEvent.SpielEventArt GetChancenArtReihenfolge()
	{
		MatchEvent.SpielEventArt result = MatchEvent.SpielEventArt.Nichts;
		if (Reihenfolge == 0)
		{
			result = MatchEvent.SpielEventArt.Elfmeter;
			Reihenfolge++;
		}
		else if (Reihenfolge == 1)
		{
			result = MatchEvent.SpielEventArt.Freistoss;
			Reihenfolge++;
		}
		else if (Reihenfolge == 2)
		{
			result = MatchEvent.SpielEventArt.Torschuss;
			Reihenfolge++;
		}
		else if (Reihenfolge == 3)
		{
			result = MatchEvent.SpielEventArt.Ecke;
			Reihenfolge++;
		}
		else if (Reihenfolge == 4)
		{
			result = MatchEvent.SpielEventArt.Zweikampf;
			Reihenfolge++;
		}
		else if (Reihenfolge == 5)
		{
			result = MatchEvent.SpielEventArt.Steilpass;
			Reihenfolge++;
		}
		else if (Reihenfolge == 6)
		{
			result = MatchEvent.SpielEventArt.EckeKopf;
			Reihenfolge = 0;
		}
		return result;
	}

	/// <summary>
	/// Compares one roll against running sums of the shares. With AnteilElfmeter 5 and
	/// AnteilFreistoss 10, a roll of 12 passes the first limit of 5 and meets the second of 15, so
	/// the kind is Freistoss. A roll above the sum of all seven shares falls back to Torschuss.
	/// </summary>
	public static MatchEvent.SpielEventArt GetChancenArt()
	{
		MatchEvent.SpielEventArt result = MatchEvent.SpielEventArt.Nichts;
		int zufall = RandN.GetZufall(100);
		if (zufall <= SC_SettingSpiel.AnteilElfmeter)
		{
			result = MatchEvent.SpielEventArt.Elfmeter;
		}
		else if (zufall <= SC_SettingSpiel.AnteilElfmeter + SC_SettingSpiel.AnteilFreistoss)
		{
			result = MatchEvent.SpielEventArt.Freistoss;
		}
		else if (zufall <= SC_SettingSpiel.AnteilElfmeter + SC_SettingSpiel.AnteilFreistoss + SC_SettingSpiel.AnteilTorschuss)
		{
			result = MatchEvent.SpielEventArt.Torschuss;
		}
		else if (zufall <= SC_SettingSpiel.AnteilElfmeter + SC_SettingSpiel.AnteilFreistoss + SC_SettingSpiel.AnteilTorschuss + SC_SettingSpiel.AnteilEcken)
		{
			result = MatchEvent.SpielEventArt.Ecke;
		}
		else if (zufall <= SC_SettingSpiel.AnteilElfmeter + SC_SettingSpiel.AnteilFreistoss + SC_SettingSpiel.AnteilTorschuss + SC_SettingSpiel.AnteilEcken + SC_SettingSpiel.AnteilZweikampf)
		{
			result = MatchEvent.SpielEventArt.Zweikampf;
		}
		else if (zufall <= SC_SettingSpiel.AnteilElfmeter + SC_SettingSpiel.AnteilFreistoss + SC_SettingSpiel.AnteilTorschuss + SC_SettingSpiel.AnteilEcken + SC_SettingSpiel.AnteilZweikampf + SC_SettingSpiel.AnteilSteilpass)
		{
			result = MatchEvent.SpielEventArt.Steilpass;
		}
		else if (zufall <= SC_SettingSpiel.AnteilElfmeter + SC_SettingSpiel.AnteilFreistoss + SC_SettingSpiel.AnteilTorschuss + SC_SettingSpiel.AnteilEcken + SC_SettingSpiel.AnteilZweikampf + SC_SettingSpiel.AnteilSteilpass + SC_SettingSpiel.AnteilEckenKopf)
		{
			result = MatchEvent.SpielEventArt.EckeKopf;
		}
		else
		{
			result = MatchEvent.SpielEventArt.Torschuss;
		}
		return result;
	}

	/// <summary>
	/// Returns the kind unchanged and writes it into instance.DrehbuchEintrag.Art. This needs both
	/// the singleton and its DrehbuchEintrag to be set.
	/// </summary>
	public static MatchEvent.SpielEventArt GetSelbeArt(MatchEvent.SpielEventArt was)
	{
		MatchEvent.SpielEventArt result = MatchEvent.SpielEventArt.Nichts;
		result = was;
		instance.DrehbuchEintrag.Art = result;
		return result;
	}

	public static MatchEvent.SpielEventResult GetResultatNachWerte(MatchEvent.SpielEventArt was)
	{
		bool tor = false;
		tor = SC_SpielszeneSim.istWerteTor(ausTicker: true);
		return ResultNachTor(was, tor);
	}

	/// <summary>
	/// Rolls on a scale of 1000. The shot is a goal when the roll is below the kind's xGoal value,
	/// so a value of 300 needs a roll of 0 to 299.
	/// </summary>
	public static MatchEvent.SpielEventResult GetResultatNachXGoal(MatchEvent.SpielEventArt was)
	{
		int zufall = RandN.GetZufall(1000);
		int xGoalWert = MatchEvent.GetXGoalWert(was);
		bool tor = false;
		if (zufall < xGoalWert)
		{
			tor = true;
		}
		return ResultNachTor(was, tor);
	}

	/// <summary>
	/// A goal always gives Tor for the kinds listed here. After a miss, a second roll picks the
	/// restart from bands for each kind; for Steilpass, up to 30 gives Abseits, up to 65 Abstoss,
	/// and anything higher Abschlag. Elfmeter and corners never give Abseits. Any other kind
	/// returns Nichts, even when Tor is true.
	/// </summary>
	public static MatchEvent.SpielEventResult ResultNachTor(MatchEvent.SpielEventArt was, bool Tor)
	{
		MatchEvent.SpielEventResult result = MatchEvent.SpielEventResult.Nichts;
		int zufall = RandN.GetZufall(100);
		if (was == MatchEvent.SpielEventArt.Elfmeter || was == MatchEvent.SpielEventArt.ElfmeterSO)
		{
			if (Tor)
			{
				result = MatchEvent.SpielEventResult.Tor;
			}
			else if (zufall <= 50)
			{
				result = MatchEvent.SpielEventResult.Abstoss;
			}
			else
			{
				result = MatchEvent.SpielEventResult.Abschlag;
			}
		}
		else if (was == MatchEvent.SpielEventArt.Ecke || was == MatchEvent.SpielEventArt.EckeKopf)
		{
			if (Tor)
			{
				result = MatchEvent.SpielEventResult.Tor;
			}
			else if (zufall <= 50)
			{
				result = MatchEvent.SpielEventResult.Abstoss;
			}
			else
			{
				result = MatchEvent.SpielEventResult.Abschlag;
			}
		}
		else if (was == MatchEvent.SpielEventArt.Freistoss)
		{
			if (Tor)
			{
				result = MatchEvent.SpielEventResult.Tor;
			}
			else if (zufall <= 5)
			{
				result = MatchEvent.SpielEventResult.Abseits;
			}
			else if (zufall <= 60)
			{
				result = MatchEvent.SpielEventResult.Abstoss;
			}
			else
			{
				result = MatchEvent.SpielEventResult.Abschlag;
			}
		}
		else if (was == MatchEvent.SpielEventArt.Zweikampf)
		{
			if (Tor)
			{
				result = MatchEvent.SpielEventResult.Tor;
			}
			else if (zufall <= 10)
			{
				result = MatchEvent.SpielEventResult.Abseits;
			}
			else if (zufall <= 50)
			{
				result = MatchEvent.SpielEventResult.Abstoss;
			}
			else
			{
				result = MatchEvent.SpielEventResult.Abschlag;
			}
		}
		else if (was == MatchEvent.SpielEventArt.Torschuss)
		{
			if (Tor)
			{
				result = MatchEvent.SpielEventResult.Tor;
			}
			else if (zufall <= 5)
			{
				result = MatchEvent.SpielEventResult.Abseits;
			}
			else if (zufall <= 50)
			{
				result = MatchEvent.SpielEventResult.Abstoss;
			}
			else
			{
				result = MatchEvent.SpielEventResult.Abschlag;
			}
		}
		else if (was == MatchEvent.SpielEventArt.Steilpass)
		{
			if (Tor)
			{
				result = MatchEvent.SpielEventResult.Tor;
			}
			else if (zufall <= 30)
			{
				result = MatchEvent.SpielEventResult.Abseits;
			}
			else if (zufall <= 65)
			{
				result = MatchEvent.SpielEventResult.Abstoss;
			}
			else
			{
				result = MatchEvent.SpielEventResult.Abschlag;
			}
		}
		return result;
	}
}
