/*
 * Tracks which catalogue items and properties the user owns. For each kind it keeps an owned list
 * and a not-owned list that together mirror Eigentum_H.AllesEigentum or
 * Immobilien_H.AlleImmobilien, matched by m_IDNummer. Buying and selling move entries between the
 * two lists and book money, fame, sympathy and the property insurance on the Nutzer. Load and
 * Reset rebuild the not-owned lists from the catalogue once the owned lists are settled. The
 * remaining getters sum values or effects over owned entries, or look up the owned property whose
 * ID equals the user's Wohnung.
 */
using UnityEngine;
using System.Collections;

public class NutzerEigentum{

    /// <summary>
    /// Purchases add new Eigentum instances built from the catalogue entry. m_nichtEigentum, by
    /// contrast, holds the catalogue objects themselves or the instances handed back on sale.
    /// </summary>
    public System.Collections.Generic.List<Eigentum> m_aktEigentum = new System.Collections.Generic.List<Eigentum>();
    public System.Collections.Generic.List<Eigentum> m_nichtEigentum = new System.Collections.Generic.List<Eigentum>();
    public System.Collections.Generic.List<Immobilie> m_aktImmobilien = new System.Collections.Generic.List<Immobilie>();
    public System.Collections.Generic.List<Immobilie> m_nichtImmobilien = new System.Collections.Generic.List<Immobilie>();

    //Konstruktion der Objekte ********************************
    public NutzerEigentum()
    {
        // Replaces the lists created by the field initialisers, while m_nichtEigentum keeps its
        // initialiser's empty list. Both not-owned lists stay empty until Reset, Load or a Fuelle
        // call fills them.
        m_aktEigentum = new System.Collections.Generic.List<Eigentum>();
        m_aktEigentum.Clear();
        m_aktImmobilien = new System.Collections.Generic.List<Immobilie>();
        m_nichtImmobilien = new System.Collections.Generic.List<Immobilie>();
        m_aktImmobilien.Clear();
    }

    public void Reset()
    {
        // Ownership is cleared first, so the Fuelle calls, which skip owned IDs, put every
        // catalogue entry into the not-owned lists.
        LoescheAllesEigentum();
        LoescheAlleImmobilien();
        FuelleNichtEigentum();
        FuelleNichtImmobilien();
    }

    //Sonstige Funktionen *********************************
    public void VerkaufEigentum(Eigentum pEigentum, Nutzer pNutzer)
    {
        // The item is paid at its current s_Verkaufswert. WertReset runs only at the end, after
        // the move, so it changes the passed object but not the amount already booked.
        pNutzer.EinnahmenVerrechnen(pEigentum.s_Verkaufswert, Kalkulation.Kontobewegung.Eigentumsverkaeufe, pEigentum.s_Bezeichnung);
        pNutzer.m_Fame -= pEigentum.s_FameWert;
        pNutzer.m_Sympathie.VerkaufEigentum(pEigentum);
        EigentumZuKeinBesitz(pEigentum);
        WertReset(pEigentum);
    }

    public void VerkaufImmobilie(Immobilie pImmobilie, Nutzer pNutzer)
    {
        pNutzer.EinnahmenVerrechnen(pImmobilie.m_Verkaufspreis, Kalkulation.Kontobewegung.Immobilienverkaeufe, pImmobilie.s_Bezeichnung);
        ImmobilieZuKeinBesitz(pImmobilie);

		Debug.Log("pImmobilie.m_IDNummer " + pImmobilie.m_IDNummer.ToString() + " pNutzer.privatLeben.Wohnung " + pNutzer.privatLeben.Wohnung.ToString());
		// Selling the home resets Wohnung to 254, so it no longer points at a property that has
		// just left m_aktImmobilien.
		if(pImmobilie.m_IDNummer == pNutzer.privatLeben.Wohnung)
		{
            
			pNutzer.privatLeben.Wohnung = 254;
		}
		// Insurance 5 is only touched when abgeschlossen equals 1. The recalculation runs after
		// the property has been removed, and the policy is cancelled once the remaining sale
		// prices add up to 0, which includes owning no property.
		Versicherung haus = pNutzer.finanzen.getVersicherung(5);
		if(haus.abgeschlossen == 1)
		{
			haus.RecalculateVersicherung(pNutzer);
			if(getImmobilienWerte() == 0)
			{
				Debug.Log("Letzte Immobilie Verkauft, Versicherung wird gekuendigt");
				haus.kuendigen();
			}
		}
    }

    public void KaufEigentum(Eigentum pEigentum, Nutzer pNutzer)
    {
		// With too little money the method returns silently and nothing changes.
		if(pNutzer.m_Konto >= (long)pEigentum.s_Kaufpreis)
		{
			pNutzer.AusgabenVerrechnen(pEigentum.s_Kaufpreis, Kalkulation.Kontobewegung.Eigentumskaeufe, pEigentum.s_Bezeichnung);
			// The owned list gets a new instance, and the catalogue object is removed from
			// m_nichtEigentum by ID, so the catalogue entry itself never enters m_aktEigentum.
			m_aktEigentum.Add(new Eigentum(pEigentum));
			pNutzer.m_Sympathie.KaufEigentum(pEigentum);
			EigentumZuBesitz(pEigentum);
			pNutzer.m_Fame += pEigentum.s_FameWert;
		}
    }

    public void KaufImmobilie(Immobilie pImmobilie, Nutzer pNutzer)
    {
		
		if(pNutzer.m_Konto >= pImmobilie.s_Kaufpreis)
		{
			// ImmobilienKauf runs on the copy before the charge. The amount booked is therefore
			// Kopie.s_Kaufpreis after that call, not the pImmobilie.s_Kaufpreis checked above.
			Immobilie Kopie = new Immobilie(pImmobilie);
			Kopie.ImmobilienKauf();
			pNutzer.AusgabenVerrechnen(Kopie.s_Kaufpreis, Kalkulation.Kontobewegung.Immobilienkaeufe, Kopie.s_Bezeichnung);
			m_aktImmobilien.Add(Kopie);
			ImmobilieZuBesitz(Kopie);
			// Steam stats run only when kopierschutzlos is false. The count stat is set to the new
			// total, and the unlock call is repeated for every owned property, not only the new
			// one.
			if(!SteamStatCommunicator.kopierschutzlos)
        	{
				Main.instance.steamStatCommunicator.setStat(global::SteamStats.statTyp.aktImmobilien, this.m_aktImmobilien.Count);
				foreach(Immobilie kunde in m_aktImmobilien)
		        {
        		    Main.instance.steamStatCommunicator.UnlockGebaeudeAchievement(kunde.m_IDNummer);
		        }
			}
			// Recalculates an active property insurance once the new property is in
			// m_aktImmobilien.
			Versicherung haus = pNutzer.finanzen.getVersicherung(5);
			if(haus.abgeschlossen == 1)
			{
				haus.RecalculateVersicherung(pNutzer);
			}
		}
    }

	/// <summary>
	/// The loop bound is the byte SaveByteAnzahl returns, not Count. Each entry's Save coroutine is
	/// yielded, and a Unity coroutine runs it to completion before the next. Items are written
	/// before properties, the order Load reads them in.
	/// </summary>
	public IEnumerator Save(int vers = 0)
    {
        byte zeile_anzahl = 0;
        zeile_anzahl = LoadClass.SaveByteAnzahl(this.m_aktEigentum.Count);
        for (int i = 0; i < zeile_anzahl; i++)
		{
            yield return this.m_aktEigentum[i].Save(vers);
		}

        zeile_anzahl = LoadClass.SaveByteAnzahl(this.m_aktImmobilien.Count);
        for (int i = 0; i < zeile_anzahl; i++)
		{
            yield return this.m_aktImmobilien[i].Save(vers);
		}
    }

	public IEnumerator Load(int vers = 0)
    {
        // Owned items are cleared before reading. The not-owned list is rebuilt only after all
        // items are loaded, because FuelleNichtEigentum excludes by the IDs in m_aktEigentum;
        // properties follow the same sequence.
        this.LoescheAllesEigentum();
        byte zeile_anzahl = 0;
		zeile_anzahl = LoadClass.LadeByte("Lade Eigentum:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            Eigentum tempEigentum = new Eigentum();
            yield return tempEigentum.Load(vers);
            this.m_aktEigentum.Add(tempEigentum);
        }

        this.FuelleNichtEigentum();
        this.LoescheAlleImmobilien();
		zeile_anzahl = LoadClass.LadeByte("Lade Immobilien:" + zeile_anzahl.ToString());
        for (int i = 0; i < zeile_anzahl; i++)
        {
            Immobilie tempImmobilie = new Immobilie();
            yield return tempImmobilie.Load(vers);
            this.m_aktImmobilien.Add(tempImmobilie);
        }
        this.FuelleNichtImmobilien();
    }

    //Hilfsmethoden *********************
    private void EigentumZuBesitz(Eigentum pEigentum)
    {
        // Matching is by m_IDNummer, so the removed entry need not be the same instance as
        // pEigentum.
        for(int i = 0; i < m_nichtEigentum.Count; i++)
        {
            if(pEigentum.m_IDNummer == m_nichtEigentum[i].m_IDNummer)
            {
                m_nichtEigentum.RemoveAt(i);
            }
        }

    }

    private void ImmobilieZuBesitz(Immobilie pImmobilie)
    {
        for (int i = 0; i < m_nichtImmobilien.Count; i++)
        {
            if (pImmobilie.m_IDNummer == m_nichtImmobilien[i].m_IDNummer)
            {
                m_nichtImmobilien.RemoveAt(i);
            }
        }

    }

    /// <summary>
    /// Adds the passed instance, not the matching owned entry, to m_nichtEigentum, then drops the
    /// owned entry at that position.
    /// </summary>
    private void EigentumZuKeinBesitz(Eigentum pEigentum)
    {
        for (int i = 0; i < m_aktEigentum.Count; i++)
        {
            if (pEigentum.m_IDNummer == m_aktEigentum[i].m_IDNummer)
            {
                m_nichtEigentum.Add(pEigentum);
                m_aktEigentum.RemoveAt(i);
            }
        }

    }

    /// <summary>
    /// Same move for properties: the passed instance goes to m_nichtImmobilien.
    /// </summary>
    private void ImmobilieZuKeinBesitz(Immobilie pImmobilie)
    {
        for (int i = 0; i < m_aktImmobilien.Count; i++)
        {
            if (pImmobilie.m_IDNummer == m_aktImmobilien[i].m_IDNummer)
            {
                m_nichtImmobilien.Add(pImmobilie);
                m_aktImmobilien.RemoveAt(i);
            }
        }

    }

    private bool ImBesitz(Eigentum pEigentum)
    {
        for (int i = 0; i < m_aktEigentum.Count; i++)
        {
            if (pEigentum.m_IDNummer == m_aktEigentum[i].m_IDNummer)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same lookup as ImBesitz, but takes the ID directly instead of an Eigentum instance.
    /// </summary>
    public bool ImBesitzID(int EigentumID)
    {
        for (int i = 0; i < m_aktEigentum.Count; i++)
        {
            if (EigentumID == m_aktEigentum[i].m_IDNummer)
            {
                return true;
            }
        }

        return false;
    }


    private bool ImmobilienImBesitz(Immobilie pImmobilie)
    {
        for (int i = 0; i < m_aktImmobilien.Count; i++)
        {
            if (pImmobilie.m_IDNummer == m_aktImmobilien[i].m_IDNummer)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Compares each catalogue entry with every owned item by ID, so the cost grows with catalogue
    /// size times owned count.
    /// </summary>
    public void FuelleNichtEigentum()
    {
        m_nichtEigentum.Clear();
        for (int i = 0; i < Eigentum_H.AllesEigentum.Count; i++)
        {
            if (!ImBesitz(Eigentum_H.AllesEigentum[i]))
            {
                m_nichtEigentum.Add(Eigentum_H.AllesEigentum[i]);
            }
        }
    }

    public void FuelleNichtImmobilien()
    {
        m_nichtImmobilien.Clear();
        for (int i = 0; i < Immobilien_H.AlleImmobilien.Count; i++)
        {
            if (!ImmobilienImBesitz(Immobilien_H.AlleImmobilien[i]))
            {
                m_nichtImmobilien.Add(Immobilien_H.AlleImmobilien[i]);
            }
        }
    }


    /// <summary>
    /// Reads each element through GetAt without using it, then calls RemoveAll on the owned list.
    /// m_nichtEigentum is left untouched, which is why Reset and Load call FuelleNichtEigentum
    /// afterwards.
    /// </summary>
    public void LoescheAllesEigentum()
    {
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktEigentum.GetSize<Eigentum>();
        for (i = 0; i < lSized; i++)
        {
            this.m_aktEigentum.GetAt<Eigentum>(i);
        }
        this.m_aktEigentum.RemoveAll<Eigentum>();
    }

    public void LoescheAlleImmobilien()
    {
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            this.m_aktImmobilien.GetAt<Immobilie>(i);
        }
        this.m_aktImmobilien.RemoveAll<Immobilie>();
    }

    /// <summary>
    /// Sums the current resale values of owned items, casting each uint value to int before adding.
    /// </summary>
    public int getEigentumWerte()
    {
        int i = 0;
        int lSized = 0;
        int lIntValue = 0;
        lSized = this.m_aktEigentum.GetSize<Eigentum>();
        for (i = 0; i < lSized; i++)
        {
            Eigentum lEigentum = this.m_aktEigentum.GetAt<Eigentum>(i);
            lIntValue += (int)lEigentum.s_Verkaufswert;
        }
        return lIntValue;
    }

    /// <summary>
    /// id is used as a position in Immobilien_H.AlleImmobilien, not compared with m_IDNummer, and
    /// ownership is not checked. A null slot yields null.
    /// </summary>
    public Immobilie GetImmobilienmitID(int id)
    {
        Immobilie lImmobilien = null;
        lImmobilien = Immobilien_H.AlleImmobilien[id];
        if (lImmobilien == null)
            return null;
        return lImmobilien;
    }

    /// <summary>
    /// Sum of m_Verkaufspreis over owned properties; VerkaufImmobilie treats 0 as having no
    /// property left to insure.
    /// </summary>
    public int getImmobilienWerte()
    {
        int i = 0;
        int lSized = 0;
        int lIntValue = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie lImmobilie = this.m_aktImmobilien.GetAt<Immobilie>(i);
            lIntValue += (int)lImmobilie.m_Verkaufspreis;
        }
        return lIntValue;
    }

    /// <summary>
    /// Rent counts every owned property except the one the user lives in, while
    /// getImmobilienNebenkosten counts all of them. Example: owning A with 500 income and living in
    /// B with 800 gives 500.
    /// </summary>
    public int getImmobilienMiete(Nutzer pNutzer)
    {
        int i = 0;
        int lSized = 0;
        int lIntValue = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie lImmobilie = this.m_aktImmobilien.GetAt<Immobilie>(i);
			if(lImmobilie.m_IDNummer != pNutzer.privatLeben.Wohnung)
				lIntValue += (int)lImmobilie.s_MonatlicheEinnahmen;
        }
        return lIntValue;
    }

    public int getImmobilienNebenkosten(Nutzer pNutzer)
    {
        int i = 0;
        int lSized = 0;
        int lIntValue = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie lImmobilie = this.m_aktImmobilien.GetAt<Immobilie>(i);
            lIntValue += (int)lImmobilie.s_MonatlicheKosten;
        }
        return lIntValue;
    }

    /// <summary>
    /// Returns text 1807 when no owned property has the Wohnung ID, otherwise the first match's
    /// name. The fame, happiness and partner getters below use the same search with defaults 0, -3
    /// and 0.
    /// </summary>
    public string getWohnungsBezeichnung(Nutzer pNutzer)
    {
        string lStringValue = Sprache.Text(1807);
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie tempI = this.m_aktImmobilien.GetAt<Immobilie>(i);
            if (tempI.m_IDNummer == pNutzer.privatLeben.Wohnung)
            {
                lStringValue = tempI.s_Bezeichnung;
                break;
            }
        }
        return lStringValue;
    }

    public int getWohnungsFame(Nutzer pNutzer)
    {
        int lIntValue = 0;
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie tempI = this.m_aktImmobilien.GetAt<Immobilie>(i);
            if (tempI.m_IDNummer == pNutzer.privatLeben.Wohnung)
            {
                lIntValue = tempI.s_FameWert;
                break;
            }
        }
        return lIntValue;
    }

    public int getWohnungsGlueck(Nutzer pNutzer)
    {
        int lIntValue = -3;
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie tempI = this.m_aktImmobilien.GetAt<Immobilie>(i);
            if (tempI.m_IDNummer == pNutzer.privatLeben.Wohnung)
            {
                lIntValue = tempI.s_Glueck;
                break;
            }
        }
        return lIntValue;
    }

    public int getWohnungsPartnerGlueck(Nutzer pNutzer)
    {
        int lIntValue = 0;
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie tempI = this.m_aktImmobilien.GetAt<Immobilie>(i);
            if (tempI.m_IDNummer == pNutzer.privatLeben.Wohnung)
            {
                lIntValue = tempI.s_LPGlueck;
                break;
            }
        }
        return lIntValue;
    }

    /// <summary>
    /// The fallback built here is returned only when the home is not among owned properties; a
    /// match replaces the whole string with getInfoString. With ueberschrift, the fallback is texts
    /// 1807 and 1808 plus a colon. Without it, the fallback is two line breaks and 1000 formatted
    /// by HF.FormatGTZ with a euro sign.
    /// </summary>
    public string getWohnungsString(Nutzer pNutzer, bool ueberschrift)
    {
        string lStringValue = "";
        if (ueberschrift)
        {
            lStringValue = Sprache.Text(1807);
            lStringValue = lStringValue + "\n" + Sprache.Text(1808) + ":";
        }
        else
        {
            lStringValue = "\n";
            lStringValue = lStringValue + "\n" + HF.FormatGTZ(1000, 0, false) + " €";
        }
        int i = 0;
        int lSized = 0;
        lSized = this.m_aktImmobilien.GetSize<Immobilie>();
        for (i = 0; i < lSized; i++)
        {
            Immobilie tempI = this.m_aktImmobilien.GetAt<Immobilie>(i);
            if (tempI.m_IDNummer == pNutzer.privatLeben.Wohnung)
            {
                lStringValue = tempI.getInfoString(ueberschrift);
                break;
            }
        }
        return lStringValue;
    }

    /// <summary>
    /// Adds the health-change effect strength of every owned item; properties contribute nothing
    /// here.
    /// </summary>
    public int getGesundheitsbonus()
    {
        int i = 0;
        foreach (var eigen in m_aktEigentum)
        {
			i += eigen.getWirkungsStaerke(Wirk_H.WirkungsArt.gesundheitAenderung);
        }
        return i;
    }

	public int getEigentumZeitbonus()
    {
        int i = 0;
		foreach (var eigen in m_aktEigentum)
        {
			i += eigen.getSonderwirkungsStaerke(Enums.sonderwirkungEigentum.zeitbonus);
        }
        return i;
    }

	/// <summary>
	/// Each item adds either its national or its club hierarchy bonus, depending on
	/// fuerNationalteam, never both.
	/// </summary>
	public int getEigentumMannschaftsratPunkte(bool fuerNationalteam)
    {
        int i = 0;
		foreach (var eigen in m_aktEigentum)
        {
			if(fuerNationalteam)
				i += eigen.getWirkungsStaerke(Wirk_H.WirkungsArt.HierachieBonusNational);
			else
				i += eigen.getWirkungsStaerke(Wirk_H.WirkungsArt.HierachieBonusVerein);
        }
        return i;
    }
	
    public void JaehrlicheNeubewertung()
    {
		foreach (var immo in m_aktImmobilien)
		{
			immo.JaehrlicheNeubewertung();
		}
    	
		// Items whose JaehrlicheNeubewertung returns true are collected first and moved
		// afterwards. EigentumZuKeinBesitz removes from m_aktEigentum, and changing a List during
		// foreach over it throws InvalidOperationException.
		var defektesEigentum = new System.Collections.Generic.List<Eigentum>();
		defektesEigentum.Clear();
		foreach (var eigen in m_aktEigentum)
		{
			if(eigen.JaehrlicheNeubewertung())
			{
				defektesEigentum.Add(eigen);
			}
		}
		if(defektesEigentum.Count > 0)
		{
			foreach (var kaputt in defektesEigentum)
			{
				// Unlike VerkaufEigentum, a broken item brings no income and leaves fame and
				// sympathy unchanged. It only gets catalogue values back and returns to the
				// not-owned list.
				kaputt.s_Nutzungsdauer = Eigentum_H.s_Nutzungsdauer[kaputt.m_IDNummer];
				kaputt.s_Verkaufswert = (System.UInt32)((float)Eigentum_H.s_Kaufpreis[kaputt.m_IDNummer] * 0.7f);
				EigentumZuKeinBesitz(kaputt);
	        	WertReset(kaputt);
			}
		}
    }

	private void WertReset(Eigentum tempEigentum)
	{
	    // Indexes the Eigentum_H tables by m_IDNummer, so IDs double as array positions. The
	    // resale value is 70 percent of the catalogue price, truncated: a price of 9999 gives
	    // 6999.3 and stores 6999.
	    tempEigentum.s_Nutzungsdauer = Eigentum_H.s_Nutzungsdauer[tempEigentum.m_IDNummer];
	    tempEigentum.s_Verkaufswert = (System.UInt32)((float)Eigentum_H.s_Kaufpreis[tempEigentum.m_IDNummer] * 0.7f);
	}

	public int MonatKostenBerechnen()
	{
		// Sums upkeep of owned items only; property costs are summed separately by
		// getImmobilienNebenkosten.
		int kosten = 0;
		foreach (var eigen in m_aktEigentum)
		{
			kosten += eigen.s_Unterhalt;
		}
		return kosten;
	}
}
