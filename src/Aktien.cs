using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the portfolio as parallel lists: Depot, m_Sponsor_uid, m_Stueck, m_KaufKurs, m_KursStop
/// and m_KursZiel share one index per holding, so every add or remove must touch all six lists at
/// the same position.
/// </summary>
public class Aktien
{
    public List<Aktie> Depot = new List<Aktie>();//Die gehaltenen Aktien, wird beim laden und in den Verhandlungen mit den stueck aufgefuellt

    public List<UInt32> m_Sponsor_uid = new List<UInt32>();//Liste die die SponsorenUID der einzelnen Aktien speichert
    public List<UInt32> m_Stueck = new List<UInt32>();      //die Menge der im Bestand befindlichen Aktien mit jeweils der gleichen Position
    public List<float> m_KaufKurs = new List<float>();      //der letzte Kaufpreis um Gewinne/Verluste zu ermitteln

    public List<float> m_KursStop = new List<float>();      //Kurs bei dem man Verkaufen muesste
    public List<float> m_KursZiel = new List<float>();      //Kurs bei dem man verkaufen kann

    /// <summary>
    /// Returns null when no sponsor has this UID; callers that dereference the result directly need
    /// the UID to exist.
    /// </summary>
    public Aktie GetAktiemitUID(UInt32 id)
    {
        Sponsor currentSponsor = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(id);
        if(currentSponsor == null) return null;

        return currentSponsor.m_Aktie;
    }

    //KAUFE AKTIEN
    public bool KaufeAktien(UInt32 id, int Stueck, Nutzer pNutzer)//id der aktien
    {
        Aktie dAktie = GetAktiemitUID(id);//dAktie entspicht der Artikel die der nettenutzer gekauft hat

        int ArrayPos = -1;//postion der jewiligen Aktie
        // Total price is shares times current price, e.g. 10 shares at 12.5 give 125.
        float gesamtpreis = Stueck * dAktie.m_Kurs;//festellung des gesamtwerte
        if (gesamtpreis <= pNutzer.m_Konto)//wenn der kaufpreis unter dem kontostand ist
        {
            // The purchase is charged before the holding is added, and only when the total does
            // not exceed the account balance; otherwise nothing changes.
            pNutzer.AusgabenVerrechnen((Int64)gesamtpreis, Kalkulation.Kontobewegung.Aktienkaeufe, dAktie.m_Sponsor.m_Name);//Ausgabe  wird abgezogen
            // A share already held is topped up at its existing index, so each sponsor has at most
            // one entry.
            if (GetAktieimDepotmitUID(id, ref ArrayPos))
            {

                AktieBestanderhoehen(ArrayPos, Stueck, dAktie.m_Kurs);//AktieBestanderhoehen Funktion wird aufgerufen
            }
            else
            {
                NeueAktieKaufen(dAktie, Stueck); //wenn keine Aktie im Depot ist dann NeueAktieKaufen
            }
            //steam stat set
            int wertinDM = 0;
            int index = 0;
            // Sums shares times current price over all holdings and scales it down by 100000 for
            // the stat, e.g. a value of 2500000 is reported as 25; integer division drops the
            // remainder.
            foreach (Aktie item in Depot)
            {
                wertinDM += (int)((float)m_Stueck[index] * item.m_Kurs);
                index++;
            }
            wertinDM /= 100000;
            Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.aktienWert, wertinDM);
            return true;
        }
        // Returns false when the account does not cover the purchase.
        return false;
    }
    //NeueAktieKaufen
    public void NeueAktieKaufen(Aktie dAktie, int Stueck)
    {
        Depot.Add(dAktie);//im Depot Aktue Aktie(die gekaufte Aktie wird ins Depot gepackt)

        m_Sponsor_uid.Add(dAktie.sponsor_uid);//die gekaufte Aktie wird ausgelesen und der id die  gekaufte aktie wird in die Liste geschrieben
        m_Stueck.Add((UInt32)Stueck);//die Liste vom Stueck wird um die gekaufte Stueck aufgefuellt
        m_KaufKurs.Add(dAktie.m_Kurs);
        m_KursZiel.Add(0);//Null da der Kaufkurs hier quasi eingefuegt wird
        m_KursStop.Add(0);
    }
    //SetzeZielkurs
    public void SetzeZielkurs(Aktie dAktie, float Zielk)//Parameter sind die gekaufte Aktie(dAktie) und der Zielkurs
    {
        int ArrayPos = 0;//Anseigen der Arrayposition
        if (GetAktieimDepotmitUID(dAktie.sponsor_uid, ref ArrayPos))//wenn der Bestand im Depot mit seiner UID(IndentefikationsId) vorhaden ist 
        {
            m_KursZiel.SetAt(ArrayPos, Zielk);//Ziellkurs mit seiner ArrayPosition gesetzt
        }

    }
    //SetzeStopkurs FUnktion
    public void SetzeStopkurs(Aktie dAktie, float Stopk)//Parameter sind die gekaufte Aktie(dAktie) und der StopKurs
    {
        int ArrayPos = 0;//Anseigen der Arrayposition
        if (GetAktieimDepotmitUID(dAktie.sponsor_uid, ref ArrayPos))//wenn der Bestand im Depot mit seiner UID(IndentefikationsId) vorhaden ist 
        {
            m_KursStop.SetAt(ArrayPos, Stopk);//stopkurs mit seiner ArrayPosition gesetzt
        }

    }
    //Aktien Verkaufen
    public bool VerkaufeAktien(UInt32 id, int Stueck, Nutzer pNutzer)
    {
        Aktie dAktie = GetAktiemitUID(id);
        int ArrayPos = -1;

        float gesamtpreis = Stueck * dAktie.m_Kurs;//wird ausgerechnet wenn man das Artikel verkauft
        pNutzer.EinnahmenVerrechnen((Int64)gesamtpreis, Kalkulation.Kontobewegung.Aktienverkaeufe, dAktie.m_Sponsor.m_Name);//Wenn man das Artikel verkauft wird der kaufpreis zurueck erstattet.
        if (GetAktieimDepotmitUID(id, ref ArrayPos))//wenn der Bestand im Depot mit seiner UID vorhaden ist
        {
            AktieBestandverkaufen(ArrayPos, Stueck);//Artikel wird verkauft 
            return true;
        }
        return false;
    }
    //AktieBestandverkaufen Funktion
    public void AktieBestandverkaufen(int ArrayPos, int Stueck)
    {
        if (Stueck < 0)
        {
            Stueck = 0;
        }
        UInt32 tmpStueck = (UInt32)Stueck;//tmpStueck ist die Variable die die gekaufte Menge speichert
        if ((UInt32)Stueck > m_Stueck[ArrayPos])//wenn der Bestand kleiner ist als die gekauften Stueck
        {
            tmpStueck = m_Stueck[ArrayPos];//wenn der Stueck groesser ist dann werden alle gekauften Stueck auf einmal weggenommen z.B. 
        }
        m_Stueck[ArrayPos] -= tmpStueck;//die gekaufte Stueck wird angezogen bzw weggenommmen
        // Since the count is unsigned, this triggers only at exactly 0, and then the whole entry
        // is removed, which shifts later indices down by one.
        if (m_Stueck[ArrayPos] <= 0)
        {
            RemoveAktie(ArrayPos, (int)tmpStueck);
        }
    }
    //RemoveAktie Funktion
    public void RemoveAktie(int ArrayPos, int Stueck)
    {
        Depot.RemoveAt(ArrayPos);
        m_Sponsor_uid.RemoveAt(ArrayPos);
        m_Stueck.RemoveAt(ArrayPos);
        m_KaufKurs.RemoveAt(ArrayPos);
        m_KursStop.RemoveAt(ArrayPos);
        m_KursZiel.RemoveAt(ArrayPos);
    }
    //AktieBestanderhoehen FUnktion
    public void AktieBestanderhoehen(int ArrayPos, int Stueck, float Preis)//Uebergabewerte sind die Arrayposition, das Stueck und der Preis(dAktie ,weil das das gleiche ist wie der kauf kurs den der nettenutzer rechnet)
    {
        float aktuellerPreis = Stueck * Preis;//das aktuelle Stueck wird mal mit dem Preis multipliziert
        float gesamt = m_KaufKurs[ArrayPos] * m_Stueck[ArrayPos];//jetzige(aktuelle) KaufKurs an der Position multipliziert mit der Stueck an der derzeitigen Position wird die Variable gesamt deklariert
        // Example: 100 held at 10 plus 50 bought at 16 gives (800 + 1000) / 150 = 12.
        m_KaufKurs[ArrayPos] = aktuellerPreis / (Stueck + m_Stueck[ArrayPos]);//KaufKurs an der Arrayposition bekommt durch den aufgerundeten aktuellenpreis geteilt durch dem aktuellen Stueck und der Stueck an der derzeitigen Position
        m_KaufKurs[ArrayPos] += gesamt / (Stueck + m_Stueck[ArrayPos]);//und nochmal das ganze mit der Variable gesamt

        m_Stueck[ArrayPos] += (UInt32)Stueck;//Stueck Array an der jeweiligen Arrayposition wird um Stueck inkrementiert(erhoeht)
        m_KursZiel[ArrayPos] = 0;
        m_KursStop[ArrayPos] = 0;
    }
    //GetAktieimDepotmitUID Funktion
    public bool GetAktieimDepotmitUID(UInt32 id, ref int ArrayPos)//UInt32 und die Arrayposition
    {
        for (int i = 0; i < Depot.Count; i++)//Depot Aktie und ihre zaehlung
        {
            if (Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(m_Sponsor_uid[i]) != null)//wenn der Sponsor in der Liste vorhanden ist 
            {
                if (id == m_Sponsor_uid[i])//wenn die Identifikationsnummer gleich der des Sponsoren ist
                {
                    ArrayPos = i;//uebergibt i in die Position(an der Stelle i ist die Aktie gespeichert)
                    return true;
                }
            }

        }
        ArrayPos = -1;//falls die Aktie nicht im depot waere wird -1 gesetzt, kein Fehler
        return false;
    }
    //KursePruefenFUnktion
    public void KursePruefen(Nutzer pNutzer)//nettenutzer uebergabeparamater
    {
        StopkursePruefen(pNutzer);//StopkursePruefenFunktion fuer die gekaufte Aktie
        ZielkursePruefen(pNutzer);//ZielkursePruefenFunktion fuer die gekaufte Aktie
    }
    //StopkursePruefenFunktion
    public void StopkursePruefen(Nutzer pNutzer)
    {
        uint sponsorUID = 0;
        float curKurs = 0;// aktueller Kurswert
        float stopKurs = 0;// Kurs zum aussteigen
        int stockedShares = 0; // anzahl abgestossene Aktien
        List<string> stockedCompanyNames = new List<string>();
        stockedCompanyNames.Clear();
        int soldAktienswert = 0;
        for (int i = 0; i < Depot.Count; i++)
        {
            sponsorUID = m_Sponsor_uid[i];
            stopKurs = m_KursStop[i];
            curKurs = Main.instance.GetSpielewelt().m_Firmen.getKursMitUID(sponsorUID);
            // A stop of 0 means not set, and a price of 0 is ignored so an unknown price never
            // causes a sale.
            if (((curKurs > 0) && (curKurs <= stopKurs) && (stopKurs > 0)) == true)
            {
                Sponsor s = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(m_Sponsor_uid[i]);
                stockedShares += 1;
                if (s != null)
                {
                    stockedCompanyNames.Add(s.m_Name);
                }
                Debug.Log("<color=orange>Kurs von SponsorID " + m_Sponsor_uid[i] + " mit " + curKurs + " unter Stopkurs von " + m_KursStop[i] + " gefallen, abstossen!</color>");
                int depotAnzahl = Depot.Count;
                Aktie a = GetAktiemitUID(m_Sponsor_uid[i]);
                if (a != null)
                    soldAktienswert += (int)((float)m_Stueck[i] * a.m_Kurs);
                VerkaufeAktien(sponsorUID, (int)m_Stueck[i], pNutzer);//VerkaufeAktien funktion wird aufgerufen
                // When the sale removed the entry, the next holding has moved into index i, so i
                // is stepped back to check it too.
                if (Depot.Count < depotAnzahl)
                    i--;
            }
        }
        if (stockedShares > 0)
        {
            string InfoText0 = Sprache.Text(1454);
            string InfoText1 = Sprache.Text2(131);
            string InfoText2 = "";
            if (stockedShares == 1)
            {
                InfoText2 = Sprache.Text2(132) + ":";
                InfoText2 += "\n" + stockedCompanyNames[0];
            }
            else if (stockedShares > 1)
            {
                InfoText2 = Sprache.Text2(134) + ":";
                // Lists up to four company names and ends with "..." beyond that; a sponsor with
                // no name entry is counted but not listed.
                if (stockedShares < 5)
                {
                    foreach (string currentName in stockedCompanyNames)
                    {
                        InfoText2 += "\n" + currentName;
                    }
                }
                else
                {
                    // stockedCompanyNames can be shorter than stockedShares when a sponsor was
                    // null, and this loop indexes the first four names.
                    for (int i = 0; i < 4; i++)
                    {
                        InfoText2 += "\n" + stockedCompanyNames[i];
                    }
                    InfoText2 += "\n" + "...";
                }
            }
            InfoText2 += "\n" + Sprache.Text2(133);

            InfoText2 += "\n" + Sprache.Text(1458) + ": " + HF.FormatGTZ(soldAktienswert) + " €";
            pNutzer.m_NutzerNotification.NotifyNutzer(pNutzer, NutzerNotification.notificationArt.mailUndPopup, InfoText0, InfoText1, InfoText2);
        }
    }
    //ZielkursePruefenFunktion
    public void ZielkursePruefen(Nutzer pNutzer)
    {
        uint sponsorUID = 0;
        float curKurs = Main.instance.GetSpielewelt().m_Firmen.getKursMitUID(sponsorUID);
        float ZielKurs = 0;
        int stockedShares = 0; // anzahl abgestossene Aktien
        List<string> stockedCompanyNames = new List<string>();
        stockedCompanyNames.Clear();
        int soldAktienswert = 0;
        for (int i = 0; i < Depot.Count; i++)
        {
            sponsorUID = m_Sponsor_uid[i];
            ZielKurs = m_KursZiel[i];
            curKurs = Main.instance.GetSpielewelt().m_Firmen.getKursMitUID(sponsorUID);
            if (((curKurs > 0) && (curKurs >= ZielKurs) && (ZielKurs > 0)) == true)
            {
                Sponsor s = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(m_Sponsor_uid[i]);
                stockedShares += 1;
                if (s != null)
                {
                    stockedCompanyNames.Add(s.m_Name);
                }
                Debug.Log("<color=orange>Kurs von SponsorID " + m_Sponsor_uid[i] + " mit " + curKurs + " ueber Zielkurs von " + m_KursZiel[i] + " gestiegen, verkaufen!</color>");
                int depotAnzahl = Depot.Count;
                Aktie a = GetAktiemitUID(m_Sponsor_uid[i]);
                if (a != null)
                    soldAktienswert += (int)((float)m_Stueck[i] * a.m_Kurs);
                VerkaufeAktien(sponsorUID, (int)m_Stueck[i], pNutzer);//VerkaufeAktien funktion wird aufgerufen
                if (Depot.Count < depotAnzahl)
                    i--;
            }
        }
        if (stockedShares > 0)
        {
            string InfoText0 = Sprache.Text(1455);
            string InfoText1 = Sprache.Text2(131);
            string InfoText2 = "";
            if (stockedShares == 1)
            {
                InfoText2 = Sprache.Text2(135) + ":";
                InfoText2 += "\n" + stockedCompanyNames[0];
            }
            else if (stockedShares > 1)
            {
                InfoText2 = Sprache.Text2(136) + ":";
                if (stockedShares < 5)
                {
                    foreach (string currentName in stockedCompanyNames)
                    {
                        InfoText2 += "\n" + currentName;
                    }
                }
                else
                {
                    for (int i = 0; i < 4; i++)
                    {
                        InfoText2 += "\n" + stockedCompanyNames[i];
                    }
                    InfoText2 += "\n" + "...";
                }
            }
            InfoText2 += "\n" + Sprache.Text2(133);

            InfoText2 += "\n" + Sprache.Text(1458) + ": " + HF.FormatGTZ(soldAktienswert) + " €";
            pNutzer.m_NutzerNotification.NotifyNutzer(pNutzer, NutzerNotification.notificationArt.mailUndPopup, InfoText0, InfoText1, InfoText2);
        }
    }
    /// <summary>
    /// Current portfolio value at market prices; holdings with a price of 0 or less are left out.
    /// Each product is added as an int, so fractions are dropped.
    /// </summary>
    public int getAktienWerte()
    {
        int aktienswert = 0;
        UInt32 sponsorUID = 0;
        float aktKurs = Main.instance.GetSpielewelt().m_Firmen.getKursMitUID(sponsorUID);
        for (int i = 0; i < Depot.Count; i++)
        {
            sponsorUID = m_Sponsor_uid[i];
            aktKurs = Main.instance.GetSpielewelt().m_Firmen.getKursMitUID(sponsorUID);
            if (aktKurs > 0)
            {
                aktienswert += (int)(aktKurs * m_Stueck[i]);
            }
        }
        return aktienswert;
    }
    /// <summary>
    /// Writes a count byte followed by five values per holding; Load reads them back in the same
    /// order, so the two must change together.
    /// </summary>
    public void Save(int vers = 0)
    {
        byte AnzahlAktiendatensaetze = 0;
        AnzahlAktiendatensaetze = LoadClass.SaveByteAnzahl(m_Sponsor_uid.Count);
        for (int i = 0; i < AnzahlAktiendatensaetze; i++)
        {
            LoadClass.SaveUInt(m_Sponsor_uid[i]);
            LoadClass.SaveUInt(m_Stueck[i]);
            LoadClass.SaveFloat(m_KaufKurs[i]);
            LoadClass.SaveFloat(m_KursStop[i]);
            LoadClass.SaveFloat(m_KursZiel[i]);
        }
    }
    public void Nullstellen()
    {
        Depot.RemoveAll();
        m_Sponsor_uid.RemoveAll();
        m_Stueck.RemoveAll();
        m_KaufKurs.RemoveAll();
        m_KursStop.RemoveAll();
        m_KursZiel.RemoveAll();
    }
    /// <summary>
    /// Clears all lists first so loading never appends to an existing portfolio; Depot is rebuilt
    /// from the UIDs and may get null entries for sponsors that no longer exist.
    /// </summary>
    public void Load(int vers = 0)
    {
        Nullstellen();
        byte AnzahlAktiendatensaetze = 0;
        AnzahlAktiendatensaetze = LoadClass.LadeByte("Lade Aktien:" + AnzahlAktiendatensaetze);
        for (int i = 0; i < AnzahlAktiendatensaetze; i++)
        {
            m_Sponsor_uid.Add(LoadClass.LadeUInt("m_Sponsor_uid"));
            m_Stueck.Add(LoadClass.LadeUInt("m_Stueck"));
            m_KaufKurs.Add(LoadClass.LadeFloat("m_KaufKurs"));
            m_KursStop.Add(LoadClass.LadeFloat("m_KursStop"));
            m_KursZiel.Add(LoadClass.LadeFloat("m_KursZiel"));
        }
        for (int i = 0; i < AnzahlAktiendatensaetze; i++)
        {
            Depot.Add(GetAktiemitUID(m_Sponsor_uid[i]));
        }
    }

}
