/*
 * Draws a table in which a right click on a row opens the player info popup for that row's player.
 * m_Spieler must list players in row order, since the clicked row index reads it directly.
 */
using System.Collections.Generic;

public class SpielerKlickTabelle : Tabelle
{
	public SpielerKlickTabelle()
	{
		if (this.m_Spieler == null)
		{
			this.m_Spieler = new List<Spieler>();
		}
		this.m_Spieler.Clear();
	}

	public override int Paint()
	{
		int result = base.Paint();
		bool mouseButtonUp = UnityEngine.Input.GetMouseButtonUp(1);
		if (mouseButtonUp)
		{
			// A result of -1 is taken to mean that no row of the clickable column was hit.
			int zeile = this.m_spaltenKlickbereiche[this.m_klickbareSpalte].checkKlick(this.m_Scroll.m_Scrollposition);
			if (zeile != -1)
			{
				SpielerinfoDialog.GetInstance().pSpieler = this.m_Spieler[zeile];
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
			}
		}
		return result;
	}

	public override void Nullstellen()
	{
		base.Nullstellen();
		if (this.m_Spieler == null)
		{
			this.m_Spieler = new List<Spieler>();
		}
		this.m_Spieler.Clear();
	}

	public int m_klickbareSpalte = 0;

	public List<Spieler> m_Spieler = new List<Spieler>();
}
