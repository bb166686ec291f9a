/*
 * Holds a loan offer from an interested club, with its remaining validity in weeks, a valid flag
 * and a seen flag. InitVerhandlung sets the club and the weeks and marks the offer valid, and the
 * m_Gueltigkeit setter turns a countdown past zero into a rejection that clears the valid flag.
 * Save writes the seen flag, the club's team ID, the weeks and the valid flag in that order, and
 * Load reads them back in the same order, finding the club again by its ID.
 */
using UnityEngine;

public partial class Leihangebot
{
	private Verein m_Verein;
	private bool gueltig;

	private bool bereitsGesehen;

	private ushort gueltigkeitInWochen = 3;

	public bool m_gueltig
	{
		get
		{
			return gueltig;
		}
	}

	public void InitVerhandlung(Verein interesseVerein, ushort newGueltigkeit)
	{
		m_Verein = interesseVerein;
		gueltig = true;
		gueltigkeitInWochen = newGueltigkeit;
	}

	public ushort m_Gueltigkeit
	{
		get
		{
			return gueltigkeitInWochen;
		}
		set
		{
			// Decrementing 0 wraps the ushort to MaxValue, so that case is caught: the weeks stay
			// at 0 and the offer is rejected instead of getting 65535 more weeks.
			bool abgelaufen = gueltigkeitInWochen == 0 && value == ushort.MaxValue;
			gueltigkeitInWochen = abgelaufen ? (ushort)0 : value;
			if (abgelaufen)
			{
				UnityEngine.Debug.Log("<color=orange>Frist abgelaufen</color>");
				VertragAblehnen();
			}
		}
	}

	/// <summary>
	/// The deadline has run out: the offer is no longer valid.
	/// </summary>
	public void VertragAblehnen()
	{
		gueltig = false;
	}

	public string getLeihangebotsname()
	{
		return m_Verein.GetNamen();
	}

	public Verein getVerein()
	{
		return m_Verein;
	}

	public string getVertragsInfoString(bool vollstaendig = true)
	{
		string text = Sprache.Text(2027) + " " + m_Verein?.ToString();
		return text + Sprache.Text(2028) + " " + m_Gueltigkeit + " " + Sprache.Text(2029);
	}

	public string getVereinsInfoString(int welcher)
	{
		return m_Verein.getVereinsInfoString(welcher);
	}

	public bool m_bereitsGesehen
	{
		get
		{
			return bereitsGesehen;
		}
		set
		{
			bereitsGesehen = value;
		}
	}

	public void Save(bool ob_alles, int vers = 0)
	{
		LoadClass.SaveByte(System.Convert.ToByte(m_bereitsGesehen));
		LoadClass.SaveUShort(m_Verein.m_MannschaftsID);
		LoadClass.SaveUShort(gueltigkeitInWochen);
		LoadClass.SaveBool(m_gueltig);
	}

	public System.Collections.IEnumerator Load(bool ob_alles, int vers = 0)
	{
		m_bereitsGesehen = System.Convert.ToBoolean(LoadClass.LadeByte("m_bereitsGesehen"));
		ushort mIdAdress = LoadClass.LadeUShort("m_Verein.m_MannschaftsID", true);
		m_Verein = Welt_Search.getVereinMitUID(mIdAdress);
		gueltigkeitInWochen = LoadClass.LadeUShort("gueltigkeitInWochen", true);
		gueltig = System.Convert.ToBoolean(LoadClass.LadeByte("m_gueltig"));
		yield return true;
	}
}
