/*
 * Keeps up to three sponsor contracts per user, each with an income, a sponsor number, a total
 * term and a remaining term, plus nine offered sponsor numbers. ResetSponsoren zeroes these
 * values, and DatenNeuEintragen reads the sponsor pool size from the user's club balance.
 */
using UnityEngine;
using System;

[System.Serializable()]
public class Sponsoren
{
    public int m_maxSponsorenpoolTln = 0;
    public int m_optSponsorenpoolBtr = 0;
    
    private Nutzer m_Nutzer = null;
    public ushort[] m_Sponsoreinnahme = new ushort[3]; //Hoehe der gesamten Werbegelder
	public uint[] m_Sponsoreinnahme_V102 = new uint[3]; //Hoehe der gesamten Werbegelder
    public ushort[] m_SponsorNummer = new ushort[3]; //Nummer des Einzelsponsors
    public byte[] m_SponsorLaufZeit = new byte[3]; //Laufzeit des Vertrags
    public byte[] m_Sponsorzeit = new byte[3]; //Noch verbleibende Laufzeit des Vertrags
    public ushort[] m_SponsorAngebNummer = new ushort[9]; //Nr.-Werte der Einzelsponsoren in der Liste

    /// <summary>
    /// Resets before storing the user, which works because ResetSponsoren does not use m_Nutzer.
    /// </summary>
    public Sponsoren(Nutzer n)
    {
        ResetSponsoren();
        m_Nutzer = n;
    }

    public void ResetSponsoren()
    {
		// Only the uint income array is cleared here; m_Sponsoreinnahme keeps its values.
		m_Sponsoreinnahme_V102[0] = 0;
		m_Sponsoreinnahme_V102[1] = 0;
		m_Sponsoreinnahme_V102[2] = 0;
        m_SponsorNummer[0] = 0;
        m_SponsorNummer[1] = 0;
        m_SponsorNummer[2] = 0;
        m_SponsorLaufZeit[0] = 0;
        m_SponsorLaufZeit[1] = 0;
        m_SponsorLaufZeit[2] = 0;
        m_Sponsorzeit[0] = 0;
        m_Sponsorzeit[1] = 0;
        m_Sponsorzeit[2] = 0;
        m_SponsorAngebNummer[0] = 0;
        m_SponsorAngebNummer[1] = 0;
        m_SponsorAngebNummer[2] = 0;
        m_SponsorAngebNummer[3] = 0;
        m_SponsorAngebNummer[4] = 0;
        m_SponsorAngebNummer[5] = 0;
        m_SponsorAngebNummer[6] = 0;
        m_SponsorAngebNummer[7] = 0;
        m_SponsorAngebNummer[8] = 0;
    }

    public void DatenNeuEintragen()
    {
        int personen = 0;
		uint betrag = 0;

        m_optSponsorenpoolBtr = 0;
        // Only the participant count is kept from this call; the returned amount is not stored.
        m_Nutzer.m_SpielVerein.m_Bilanz.GetSponsorenpool(ref personen, ref betrag);
        m_maxSponsorenpoolTln = personen;
    }
}
