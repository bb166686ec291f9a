/*
 * Models a company investment as an Anlage with an effort level (Zeitaufwand) and a company name.
 * Restore sets the effort for types 6 to 11, and getAnlageInfo turns effort 0 to 2 into a text
 * line. Each call to berechneWertaenderung applies a random percentage gain or loss to m_Betrag,
 * pays income to the investor on a gain, and reports bankruptcy below 10000. Save and Load add the
 * company name after the base fields.
 */
using System;
using UnityEngine;

public class Unternehmen : Anlage
{
	public int Zeitaufwand;
	public string m_firmenname = "";

	public Unternehmen(ushort typ) : base(typ)
	{
		this.m_Betrag = 100000u;
	}

	/// <summary>
	/// The cast throws InvalidCastException unless the source is really an Unternehmen.
	/// </summary>
	public Unternehmen(Anlage ursprungsUnternehmen) : base(ursprungsUnternehmen)
	{
		Unternehmen unternehmen = (Unternehmen)ursprungsUnternehmen;
		this.Zeitaufwand = unternehmen.Zeitaufwand;
		this.m_firmenname = unternehmen.m_firmenname;
	}

	/// <summary>
	/// Types outside 6 to 11 keep their previous Zeitaufwand before the increment. For example,
	/// type 9 without an adviser gives 2 + 1 = 3, and getAnlageInfo appends no effort line for that
	/// value.
	/// </summary>
	public override void Restore(bool mitBerater = false)
	{
		base.Restore(mitBerater);
		switch (this.m_anlageTyp)
		{
		case 6:
			this.Zeitaufwand = 0;
			break;
		case 7:
			this.Zeitaufwand = 0;
			break;
		case 8:
			this.Zeitaufwand = 1;
			break;
		case 9:
			this.Zeitaufwand = 2;
			break;
		case 10:
			this.Zeitaufwand = 2;
			break;
		case 11:
			this.Zeitaufwand = 1;
			break;
		}
		if (!mitBerater)
		{
			this.Zeitaufwand++;
		}
	}

	/// <summary>
	/// Builds "user name + space + type text"; other types keep the current name.
	/// </summary>
	public void InitFirmennamen(Nutzer tempNutzer)
	{
		switch (this.m_anlageTyp)
		{
		case 6:
			this.m_firmenname = tempNutzer.m_Name + " " + Sprache.Text(1922);
			break;
		case 7:
			this.m_firmenname = tempNutzer.m_Name + " " + Sprache.Text(1923);
			break;
		case 8:
			this.m_firmenname = tempNutzer.m_Name + " " + Sprache.Text(1924);
			break;
		case 9:
			this.m_firmenname = tempNutzer.m_Name + " " + Sprache.Text(1925);
			break;
		case 10:
			this.m_firmenname = tempNutzer.m_Name + " " + Sprache.Text(1926);
			break;
		case 11:
			this.m_firmenname = tempNutzer.m_Name + " " + Sprache.Text(1927);
			break;
		}
	}

	public override string getAnlageInfo(bool abschlussSeite, int anlageBetrag = 0, bool Angebot = false)
	{
		// Passes false for Angebot to the base, whatever the caller gave.
		string text = base.getAnlageInfo(abschlussSeite, anlageBetrag, false);
		switch (this.Zeitaufwand)
		{
		case 0:
			text = text + "\n" + Sprache.Text(388);
			break;
		case 1:
			text = text + "\n" + Sprache.Text(389);
			break;
		case 2:
			text = text + "\n" + Sprache.Text(390);
			break;
		}
		return text;
	}

	public bool berechneWertaenderung(Nutzer anleger)
	{
		uint zinssatz = (uint)UnityEngine.Random.Range(this.m_ZinsMin, this.m_ZinsMax);
		// Uses integer math that truncates. For example, m_Betrag 12345 at 3 gives 12345*3/100 =
		// 370.
		uint aenderung = this.m_Betrag * zinssatz / 100u;
		if (this.pruefeAusfall())
		{
			UnityEngine.Debug.Log(string.Concat(new string[]
			{
				this.m_Name,
				" Verlust ",
				aenderung.ToString(),
				" entspricht ",
				zinssatz.ToString(),
				" von ",
				this.m_Betrag.ToString()
			}));
			this.m_Betrag -= aenderung;
		}
		else
		{
			UnityEngine.Debug.Log(string.Concat(new string[]
			{
				this.m_Name,
				" Gewinn ",
				aenderung.ToString(),
				" entspricht ",
				zinssatz.ToString(),
				" von ",
				this.m_Betrag.ToString()
			}));
			this.m_Betrag += aenderung;
			// Income is booked only on a gain, and getErtrag is called after m_Betrag has already
			// grown.
			anleger.EinnahmenVerrechnen(this.getErtrag(), Kalkulation.Kontobewegung.Gewinnausschuettung, this.m_Name + " " + this.m_firmenname);
		}
		// Only reports bankruptcy to the caller; nothing is removed here.
		if (this.m_Betrag < 10000u)
		{
			UnityEngine.Debug.Log("Firma ist Pleite");
			return true;
		}
		return false;
	}

	public override void Save(int vers = 0)
	{
		base.Save(vers);
		// Written after the base fields, and Load reads it at the same point.
		LoadClass.SaveString(this.m_firmenname);
	}

	public override void Load(int vers = 0)
	{
		base.Load(vers);
		this.m_firmenname = LoadClass.LadeString("m_firmenname");
	}
}
