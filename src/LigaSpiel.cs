/*
 * Represents one league fixture between a home and an away club, with both clubs and their IDs,
 * the score, state, round and a lineup per side. SetVereine or Load sets the clubs.
 * LigaSpielBerechnen computes the match through Spiel_H and then books the result into both clubs'
 * statistics. Save and Load persist the fields in a fixed order. The byte m_Art is brought in line
 * with m_ArtEnum only in LigaSpielBerechnen, Save and Load.
 */
using System;

public class LigaSpiel : MannschaftsTermin
{
    private Verein heimVerein;
    private Verein auswaertsVerein;
    /// <summary>
    /// The IDs are kept beside the club references so Equals can compare fixtures and Load can find
    /// the clubs again through pLiga.
    /// </summary>
    private ushort heimVereinID;
    private ushort auswaertsVereinID;
    public ushort jahresTag;
    public byte m_HeimTore;
    public byte m_AuswTore;
    public byte m_Art;
    public Spielart m_ArtEnum; //Temporär von Art. Wird nicht gespeichert.
    public byte m_Runde;
    public Liga pLiga;
    public MannschaftsAufstellung heimAufstellung;
    public MannschaftsAufstellung gastAufstellung;

    public LigaSpiel(Liga dLiga)
    {
        pLiga = dLiga;
        // m_Art starts at 0 while m_ArtEnum starts at termin, so the two differ until Save, Load
        // or LigaSpielBerechnen brings them together.
        m_HeimTore = 0; m_AuswTore = 0; m_Art = 0; m_Runde = 0;
        m_ArtEnum = Spielart.termin;
        heimAufstellung = new MannschaftsAufstellung();
        gastAufstellung = new MannschaftsAufstellung();
    }

    public enum Spielart { keine, termin, normal, spielfrei, Verlaengerung, Elfmeterschiessen, grobtermin, fertig }

    public void SetVereine(Verein heim, Verein gast) 
        {
        heimVerein = heim; auswaertsVerein = gast;
        // Both IDs are read from the clubs passed in, so neither may be null.
        heimVereinID = heim.m_MannschaftsID; auswaertsVereinID = auswaertsVerein.m_MannschaftsID;
    }

    //String für ganzen Spieltag. Z.B. 1. Bundesliga 22
    public string getTagLigaSpieltagString()
    {
        string gibStr = "";

            // Both clubs must be set and neither may be Verein_H.leerMannschaft; otherwise the
            // empty string is returned.
            if ((heimVerein != null) && (heimVerein != Verein_H.leerMannschaft) && (auswaertsVerein != null) && (auswaertsVerein != Verein_H.leerMannschaft))
            {
                gibStr = pLiga.m_Name + " " + m_Runde.ToString();
            }

        return gibStr;
    }

    //String für einzelnes Spiel. Z.B. 1. FC Liesca vs Pitter Sportverein
    //Zum testen noch mit Resultat damit man in den Kalendertagen direkt alle Spiel-Resultate sieht.
    public string getTagLigaSpielString(bool mitResultat = false)
    {
        string gibStr = "";

            if ((heimVerein != null) && (heimVerein != Verein_H.leerMannschaft) && (auswaertsVerein != null) && (auswaertsVerein != Verein_H.leerMannschaft))
            {
                gibStr = pLiga.m_Name + " " + m_Runde.ToString() + "\n" + heimVerein.GetNamen() + " " + Sprache.Text(336) + " " + auswaertsVerein.GetNamen();

                if (mitResultat == true)
                {
                    gibStr += "\n" + m_HeimTore.ToString() + " : " + m_AuswTore.ToString();
                }
            }
        return gibStr;
    }

    public string getTagLigaSpielResultat()
    {
        string gibStr = "";

        if ((heimVerein != null) && (heimVerein != Verein_H.leerMannschaft) && (auswaertsVerein != null) && (auswaertsVerein != Verein_H.leerMannschaft))
        {
            // The leading line break lets the score be appended under a string such as the one
            // from getTagLigaSpielString.
            gibStr += "\n" + m_HeimTore.ToString() + " : " + m_AuswTore.ToString();
        }
        return gibStr;
    }

    public ushort getAuswaertsVereinID() { return this.auswaertsVereinID; }
    public Verein getAuswaertsVerein() { return this.auswaertsVerein; }
    public Mannschaft getAuswaertsMannschaft() { return this.auswaertsVerein.m_mannschaft; }
    public Verein getHeimVerein() { return this.heimVerein; }
    public ushort getHeimVereinID() { return heimVereinID; }
    public Mannschaft getHeimMannschaft() { return this.heimVerein.m_mannschaft; }

    public Verein getGegnerVerein(Verein checkVerein)
    {
        if (checkVerein == this.heimVerein) { return this.auswaertsVerein; }
        if (checkVerein == this.auswaertsVerein) { return this.heimVerein; }
        // Returns null when the given club plays in neither role.
        return null;
    }

    public bool istVereinBetroffen(Verein checkVerein)
    {
        // A bye never counts as involving the club, even if the club is stored as one of the two
        // sides.
        if (m_ArtEnum == LigaSpiel.Spielart.spielfrei) { return false; }
        if (checkVerein == this.heimVerein || checkVerein == this.auswaertsVerein)
        {
            return true;
        }
        return false;
    }

    public void LigaSpielBerechnen(int Varriante = 0)
    {
        Spiel_H.SpielBerechnenLiga(heimVerein, auswaertsVerein, false, this, Varriante);
        // The result is booked only after the match has been computed, so SpielErgebnisEintragen
        // reads the goal fields as they stand once SpielBerechnenLiga has run with this fixture.
        SpielErgebnisEintragen();
        m_ArtEnum = Spielart.fertig;
        // 7 is the index of fertig in Spielart, which keeps the byte in step with the enum.
        m_Art = 7;
    }

    public void SpielErgebnisEintragen()
    {
        // Each call adds to the statistics, so calling it twice for one match counts it twice. For
        // example, 2:1 gives the home club a win, 2 goals for and 1 against, and the away club a
        // loss, 1 for and 2 against.
        if (m_HeimTore == m_AuswTore)
        {
            heimVerein.m_vereinsStatistik.m_Unentschieden++;
            auswaertsVerein.m_vereinsStatistik.m_Unentschieden++;
        }
        else if (m_HeimTore > m_AuswTore)
        {
            heimVerein.m_vereinsStatistik.m_Siege++;
            auswaertsVerein.m_vereinsStatistik.m_Niederlagen++;
        }
        else if (m_AuswTore > m_HeimTore)
        {
            heimVerein.m_vereinsStatistik.m_Niederlagen++;
            auswaertsVerein.m_vereinsStatistik.m_Siege++;
        }

        heimVerein.m_vereinsStatistik.m_Tore += m_HeimTore;
        heimVerein.m_vereinsStatistik.m_GTore += m_AuswTore;
        auswaertsVerein.m_vereinsStatistik.m_Tore += m_AuswTore;
        auswaertsVerein.m_vereinsStatistik.m_GTore += m_HeimTore;

    }

    public void AufstellungVorbereiten()
    {
        getHeimMannschaft().m_coTrainer.SpielAufstCoTrainer(false, false, 0); //Sicherheitshalber CoTrainer schonmal die Aufstellung einmal berechnen lassen bevor jedes mal vor dem Spiel Aufstellung nochmal kopiert wird.
        getAuswaertsMannschaft().m_coTrainer.SpielAufstCoTrainer(false, false, 0);

        // The copies are taken after both co-trainer runs above.
        heimAufstellung.CopyAufstellung(getHeimMannschaft().m_mannschaftsAufstellung);
        gastAufstellung.CopyAufstellung(getAuswaertsMannschaft().m_mannschaftsAufstellung);
    }

    public bool mannschaftenIdentisch(LigaSpiel checkTag)
    {
        // Matches by reference in either home/away order, so a return fixture counts as identical;
        // Equals instead compares IDs in fixed order plus the day.
        if (heimVerein == checkTag.getHeimVerein() && auswaertsVerein == checkTag.getAuswaertsVerein()
            || auswaertsVerein == checkTag.getHeimVerein() && heimVerein == checkTag.getAuswaertsVerein())
        {
            return true;
        }
        return false;
    }


    //Ist gleicher Spieltag in der Liga, bzw. das gleiche Spiel?
    public bool Equals(LigaSpiel checkSpiel)
    {
        return checkSpiel.heimVereinID == heimVereinID
            && checkSpiel.auswaertsVereinID == auswaertsVereinID
            && checkSpiel.jahresTag == jahresTag;
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(true, vers);
        // m_Art is refreshed from the enum before writing. The write order that follows must match
        // the read order in Load: home ID, away ID, day, home goals, away goals, Art, round.
        m_Art = Convert.ToByte(m_ArtEnum);
        LoadClass.SaveUShort(heimVerein.m_MannschaftsID);
        LoadClass.SaveUShort(auswaertsVerein.m_MannschaftsID);
        LoadClass.SaveUShort(jahresTag);
        LoadClass.SaveByte(m_HeimTore);
        LoadClass.SaveByte(m_AuswTore);
        LoadClass.SaveByte(m_Art);
        LoadClass.SaveByte(m_Runde);
    }

    public bool imAufgebot(Nutzer pNutzer)
    {
        // Returns true for every user unless TestBott.AlleSpieleSimulieren is set.
        if (TestBott.AlleSpieleSimulieren) { return false; }

        return true;
    }

    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(true, vers);
        heimVereinID = LoadClass.LadeUShort("heimVerein.m_MannschaftsID", true);
        auswaertsVereinID = LoadClass.LadeUShort("auswaertsVerein.m_MannschaftsID", true);
        jahresTag = LoadClass.LadeUShort("jahresTag", true);
        m_HeimTore = LoadClass.LadeByte("HeimTore");
        m_AuswTore = LoadClass.LadeByte("AuswTore");
        m_Art = LoadClass.LadeByte("Art");
        m_Runde = LoadClass.LadeByte("m_Runde");
        m_ArtEnum = (Spielart)m_Art;
        // Club references are resolved from the loaded IDs through pLiga, so the league set in the
        // constructor must be able to resolve both IDs.
        heimVerein = pLiga.GetVereinMitID(heimVereinID);
        auswaertsVerein = pLiga.GetVereinMitID(auswaertsVereinID);
    }
}
