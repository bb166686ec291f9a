/// <summary>
/// Holds one week's seven WeltTag slots, indexed 0 to 6; InitWoche empties them, and getTagString
/// throws on an empty slot.
/// </summary>
public class Woche
{
	private int wochenNummer;

	private WeltTag[] m_Tage = new WeltTag[7];

	public Woche(int newWochenNummer)
	{
		wochenNummer = newWochenNummer;
	}

	public void InitWoche()
	{
		for (int i = 0; i < 7; i++)
		{
			m_Tage[i] = null;
		}
	}

	public void addTag(int welcher, WeltTag newTag)
	{
		m_Tage[welcher] = newTag;
	}

	public WeltTag getTag(int welcher)
	{
		return m_Tage[welcher];
	}

	public string getTagString(int welcher)
	{
		return m_Tage[welcher].GetDatumString(true, true);
	}
}
