/*
 * Stores what kind of calendar entry this is and persists it as one byte through LoadClass, so
 * Load must mirror Save.
 */
using System;

public class Termin
{
	public enum TerminArt
	{
		frei,
		mannschaftsTraining,
		ligaspiel,
		pokalspiel,
		trainergespraech
	}

	public TerminArt m_TerminArt;

	public TerminArt getTerminArt()
	{
		return m_TerminArt;
	}

	public virtual void Save(bool ob_alles, int vers = 0)
	{
		LoadClass.SaveByte(Convert.ToByte(m_TerminArt));
	}

	public virtual void Load(bool ob_alles, int vers = 0)
	{
		m_TerminArt = (TerminArt)LoadClass.LadeByte("m_TerminArt");
	}
}
