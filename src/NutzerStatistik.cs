/// <summary>
/// Keeps a user's career counters: the number of stations, the years at the current club and the
/// total sick days. DatenNeuEintragen counts one more station and restarts the club years at 0.
/// Save and Load handle the three values in the same order, and both must keep that order.
/// </summary>
public class NutzerStatistik
{
	public int d_Stationen;

	public int d_JahreVerein;

	private Nutzer m_Nutzer;

	public uint m_gesamtKrankheitstage;

	public NutzerStatistik(Nutzer n)
	{
		d_JahreVerein = 0;
		d_Stationen = 0;
		m_gesamtKrankheitstage = 0u;
		m_Nutzer = n;
	}

	public void DatenNeuEintragen(bool neuImVerein, int Woche)
	{
		d_Stationen++;
		d_JahreVerein = 0;
		_ = m_Nutzer.m_SpielVerein;
		_ = Woche - 1;
	}

	public void Saisonstart()
	{
		_ = m_Nutzer.m_SpielVerein;
		_ = m_Nutzer.m_Spielliga;
	}

	public void Save(int vers = 0)
	{
		LoadClass.SaveUInt(m_gesamtKrankheitstage);
		LoadClass.SaveInt(d_Stationen);
		LoadClass.SaveInt(d_JahreVerein);
	}

	public void Load(int vers = 0)
	{
		m_gesamtKrankheitstage = LoadClass.LadeUInt("m_gesamtKrankheitstage");
		d_Stationen = LoadClass.LadeInt("d_Stationen");
		d_JahreVerein = LoadClass.LadeInt("d_JahreVerein");
	}
}
