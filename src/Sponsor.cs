/*
 * Holds a sponsor's name, logo file name and finance status byte, plus an Aktie that points back
 * to it. Load and Save move these fields through LoadClass in one fixed order. When ob_alles is
 * true, they also move the uid and the Aktie's own state. The logo file name is turned into an
 * index into Wappen_Token.instance.sponsor and cached in m_LogoNr, where -1 means not yet
 * resolved. Setting sponsor_uid pushes the uid, the current name and a back-reference into the
 * Aktie.
 */
using System;
using UnityEngine;

[Serializable]
public class Sponsor
{
	public string m_Logodatei;
	public byte m_Finanzstatus;
	public string m_Name;
	private uint sponsorID = 0u;
	public Aktie m_Aktie;
	/// <summary>
	/// The setter copies m_Name as it is at that moment, so a later name change reaches the Aktie
	/// only when the uid is set again.
	/// </summary>
	public uint sponsor_uid
	{
		get
		{
			return this.sponsorID;
		}
		set
		{
			this.sponsorID = value;
			if (this.m_Aktie != null)
			{
				this.m_Aktie.sponsor_uid = this.sponsorID;
				this.m_Aktie.m_Name = this.m_Name;
				this.m_Aktie.m_Sponsor = this;
			}
		}
	}

	/// <summary>
	/// Stays -1 until LogoNrzuteilen runs; GetBMP and GetBMPandText retry the lookup while it is
	/// negative.
	/// </summary>
	private int m_LogoNr = -1;

	public Sponsor()
	{
		this.m_Finanzstatus = 4;
		this.m_Logodatei = "";
		this.m_Name = "";
		// The Aktie gets the still-empty name here; Load and the uid setter overwrite it later.
		this.m_Aktie = new Aktie();
		this.m_Aktie.m_Name = this.m_Name;
		this.m_Aktie.m_Sponsor = this;
		this.m_LogoNr = -1;
	}

	/// <summary>
	/// Reads name, logo file and finance status in the order Save writes them. Without ob_alles,
	/// the uid comes from Welt.getNextSponsorUID instead of the save.
	/// </summary>
	public bool Load(bool ob_alles, int vers = 0)
	{
		this.m_Name = LoadClass.LadeString("m_Name");
		this.m_Logodatei = LoadClass.LadeString("m_Logodatei");
		this.m_Finanzstatus = LoadClass.LadeByte("m_Finanzstatus");
		// Must run after m_Logodatei is loaded, because the lookup uses that name.
		this.LogoNrzuteilen();
		if (ob_alles)
		{
			return this.LoadSpielstand(vers);
		}
		this.sponsor_uid = Welt.getNextSponsorUID();
		return true;
	}

	/// <summary>
	/// Creates the Aktie before setting sponsor_uid, so the setter fills the new object. Name and
	/// back-reference are set again after Aktie.Load.
	/// </summary>
	private bool LoadSpielstand(int vers = 0)
	{
		this.m_Aktie = new Aktie();
		this.sponsor_uid = LoadClass.LadeUInt("sponsor_uid");
		this.m_Aktie.Load(true, vers);
		this.m_Aktie.m_Name = this.m_Name;
		this.m_Aktie.m_Sponsor = this;
		return true;
	}

	public bool Save(bool ob_alles, int vers = 0)
	{
		LoadClass.SaveString(this.m_Name);
		LoadClass.SaveString(this.m_Logodatei);
		LoadClass.SaveByte(this.m_Finanzstatus);
		// Short-circuits: when ob_alles is false, it returns true without writing the uid or the
		// Aktie.
		return !ob_alles || this.SaveSpielstand(vers);
	}

	private bool SaveSpielstand(int vers = 0)
	{
		LoadClass.SaveUInt(this.sponsor_uid);
		this.m_Aktie.Save(true, vers);
		return true;
	}

	/// <summary>
	/// Returns null whenever the index is negative or past the end of the sponsor list.
	/// </summary>
	public Texture2D GetBMP()
	{
		if (this.m_LogoNr < 0)
		{
			this.LogoNrzuteilen();
		}
		if (this.m_LogoNr < Wappen_Token.instance.sponsor.Count && this.m_LogoNr >= 0)
		{
			return Wappen_Token.instance.sponsor[this.m_LogoNr];
		}
		return null;
	}

	/// <summary>
	/// Logo is written only when the index is valid, and the result reports that. Name is written
	/// in every case.
	/// </summary>
	public bool GetBMPandText(ref Texture2D Logo, ref string Name)
	{
		bool result = false;
		if (this.m_LogoNr < 0)
		{
			this.LogoNrzuteilen();
		}
		if (this.m_LogoNr < Wappen_Token.instance.sponsor.Count && this.m_LogoNr >= 0)
		{
			Logo = Wappen_Token.instance.sponsor[this.m_LogoNr];
			result = true;
		}
		Name = this.m_Name;
		return result;
	}

	private void LogoNrzuteilen()
	{
		// Only all-lowercase or all-uppercase extensions are swapped, and anywhere in the string.
		// For example, "club.bmp" becomes "club.png", but ".Bmp" stays as it is.
		this.m_Logodatei = this.m_Logodatei.Replace(".tga", ".png");
		this.m_Logodatei = this.m_Logodatei.Replace(".TGA", ".PNG");
		this.m_Logodatei = this.m_Logodatei.Replace(".bmp", ".png");
		this.m_Logodatei = this.m_Logodatei.Replace(".BMP", ".PNG");
		Wappen_Token instance = Wappen_Token.instance;
		this.m_LogoNr = instance.GetSponsorWappenNr(this.m_Logodatei);
	}

	/// <summary>
	/// Status values 0 to 7 each add one text; any other value gives an empty string. New sponsors
	/// start at 4.
	/// </summary>
	public string getFinanzInfoString()
	{
		string text = "";
		switch (this.m_Finanzstatus)
		{
		case 0:
			text += Sprache.Text(393);
			break;
		case 1:
			text += Sprache.Text(394);
			break;
		case 2:
			text += Sprache.Text(395);
			break;
		case 3:
			text += Sprache.Text(396);
			break;
		case 4:
			text += Sprache.Text(397);
			break;
		case 5:
			text += Sprache.Text(398);
			break;
		case 6:
			text += Sprache.Text(399);
			break;
		case 7:
			text += Sprache.Text(400);
			break;
		}
		return text;
	}

	public string getInfoString(bool mitZeilenumbruch = true)
	{
		return Sprache.Text(392) + ": " + this.getFinanzInfoString();
	}
}
