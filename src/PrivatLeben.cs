/*
 * Holds the private-life state of one user: the current partner, the marriage stage, children,
 * former partners, lifestyle settings and two happiness values, one for the user and one for the
 * partner. The two monthly methods, calculateMonatsGlueck and calculateMonatsGlueckFreundin, add
 * fixed and random modifiers drawn from these settings and from the staff, home, car and property
 * of the passed Nutzer. They then pass the total to changeGlueck or changeLPGlueck, which keep the
 * value between 0 and 100. SchwangerCheck advances a pregnancy counter on each call and, at birth,
 * records the child in the next free slot, which kindTaufen later names. Save and Load use one
 * shared field order, and Load resets everything through PrivatLebenStart before reading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Child and ex-wife data sit in parallel ten-slot arrays. Index i of every child array describes
/// the same child, and index i of Exfrau_Nummer and Exfrau_Unterhalt describes the same ex-wife.
/// </summary>
public class PrivatLeben
{
    /// <summary>
    /// Only the first LP_AnzahlKinder slots of the four child arrays are in use. A birth writes
    /// into index LP_AnzahlKinder, and kindTaufen then fills index LP_AnzahlKinder - 1.
    /// </summary>
    public string[] LP_Kindernamen = new string[10];
    /// <summary>
    /// Holds the partner number (LP_Nummer) at the time kindTaufen runs for this child.
    /// </summary>
    public byte[] LP_KinderMuetter = new byte[10];
    /// <summary>
    /// Birth date in the packed form returned by Zeit.GetDatum, shown through Zeit.GetDatumString.
    /// </summary>
    public uint[] LP_KindGeburtsdatum = new uint[10];
    /// <summary>
    /// Talent percentage. SchwangerCheck starts it at 10 to 49 and Erziehung raises it to at most
    /// 100 or lowers it to no less than 0.
    /// </summary>
    public byte[] LP_KindTalent = new byte[10];
    public byte LP_Erziehung;
    // 0 = klassisch, 1 = leger, 2 = streng
    public byte Lebenshaltung;
    //0 = Billig, 1 = Normal, 2 = Luxus, 3 = Protz
    private byte LP_Glueckslevel;
    /// <summary>
    /// The partner's happiness. changeLPGlueck keeps it between 0 and 100; setLPGlueck writes it
    /// directly.
    /// </summary>
    public byte m_LPGlueckslevel { get { return LP_Glueckslevel; } }
    /// <summary>
    /// 0 means no partner. Values 1 to 4 choose the partner's names, the claim text and the
    /// tempChar sensitivity in calculateMonatsGlueckFreundin.
    /// </summary>
    public byte LP_Nummer;
    /// <summary>
    /// Only stage 3 lets SchwangerCheck start a pregnancy, makes LP_Name use the user's surname,
    /// and sends Trennung into Scheidung.
    /// </summary>
    public byte LP_verheiratet; // 0 = Single, 1 = Verlobt, 2 = Frisch verheiratet, 3 = Verheiratet
    /// <summary>
    /// A 0 in Exfrau_Nummer marks a free slot. Exfrau_Unterhalt at the same index is a percentage
    /// of monthly income, as getExfrauInfoText shows.
    /// </summary>
    public byte[] Exfrau_Nummer = new byte[10];
    public ushort[] Exfrau_Unterhalt = new ushort[10];
    /// <summary>
    /// A variable-length list of former partner numbers. Trennung fills it, and so does AddExfrau
    /// once all ten ex-wife slots are taken.
    /// </summary>
    public List<byte> ExFreundin_Nummer = new List<byte>();
    public byte LP_Kinderwunsch;
    /// <summary>
    /// 0 means not pregnant. Any other value is a counter that SchwangerCheck raises on each call
    /// until it passes 10.
    /// </summary>
    public byte LP_schwanger;
    public byte LP_AnzahlKinder;
    /// <summary>
    /// A random day from 2 to 26, drawn again by PrivatLebenStart and MonatBeginn.
    /// </summary>
    public ushort zufallsTag = 1;
    /// <summary>
    /// hochzeitstagString prints the three parts as [0].[1].[2], with the first two padded to two
    /// digits.
    /// </summary>
    public ushort[] hochzeitstag = new ushort[3];
    /// <summary>
    /// Used as the partner's surname once LP_verheiratet is 3.
    /// </summary>
    public string m_Nutzernachname = "";
    public int m_hochzeitsCounter;
    /// <summary>
    /// LP_kinderzeit and LP_partnerzeit are levels from 0 to 3. They drive the random happiness
    /// modifiers, the child-talent changes in Erziehung and the weekly time costs.
    /// </summary>
    public byte LP_kinderzeit;
    public byte LP_partnerzeit;
    public byte PrivatzeitDurchschnitt;
    public byte Privatzeit;
    /// <summary>
    /// The user's happiness. It starts at 50, and changeGlueck keeps it between 0 and 100.
    /// </summary>
    private uint Glueckslevel;
    public uint m_Glueckslevel { get { return Glueckslevel; } }
    public byte Wohnung;
    /// <summary>
    /// PartyMode, Ernaehrung, Schmerzmittel and MeTime are levels from 0 to 3. Every switch that
    /// reads them adds nothing for a value outside that range.
    /// </summary>
    public byte PartyMode;
    public byte Ernaehrung;
    public byte Schmerzmittel;
    public byte MeTime;
    public byte Krankheitsverhalten;

    /// <summary>
    /// Maps Lebenshaltung 0 to 3 onto a monthly cost of 800, 3000, 10000 or 50000. Any other value
    /// keeps the starting 300.
    /// </summary>
    public int m_LebensstilMonatskosten
    { get 
        { 
            int tempKosten = 300;

        switch (Lebenshaltung)
        {
            case 0:
                tempKosten = 800;
                break;
            case 1:
                tempKosten = 3000;
                break;
            case 2:
                tempKosten = 10000;
                break;
            case 3:
                tempKosten = 50000;
                break;
        }
            return tempKosten;
        }
    }

    public int calcLebensstilTageskosten(Nutzer checkNutzer)
    {
        int tempKosten = m_LebensstilMonatskosten;
        // The integer Random.Range excludes its upper bound, so the roll is 90 to 99 and the cost
        // drops to 90–99 %. For example, Lebenshaltung 1 with a roll of 95 gives 3000 * 95 / 100 =
        // 2850.
        tempKosten = (UnityEngine.Random.Range(90, 100) * tempKosten)/100;
        //Wenn Berater mit Expertise "Sparfuch" beschäftigt ist, wird der Lebensstil pauschal um 10% gesenkt.
        if ((checkNutzer != null) && (checkNutzer.angestellte.m_Berater != null) && (checkNutzer.angestellte.m_Berater.getBeraterCharakter() == Enums.BeraterCharakter.Sparfuchs))
            tempKosten = (int)((float)tempKosten * 0.9f);
        // Converts to a daily amount with integer division, so 2565 / 30 = 85 and the remainder is
        // dropped.
        tempKosten /= 30;
        return tempKosten;
    }

    /// <summary>
    /// Any value other than 1 to 3 falls into the same text as 0.
    /// </summary>
    public string GetStatus()
    {
        switch (LP_verheiratet)
        {

            case 0:
            default:
                return Sprache.Text(1711);
            case 1:
                return Sprache.Text(1119);
            case 2:
                return Sprache.Text(1968);
            case 3:
                return Sprache.Text(1969);
        }
    }
    /// <summary>
    /// With LP_Nummer 0 both name lookups return empty strings, so the result is a single space.
    /// </summary>
    public string LP_Name
    {
        get
        {
            string tempName = getFreundinVorname(LP_Nummer);
            tempName = tempName + " ";
            if (LP_verheiratet == 3)
            {
                tempName = tempName + m_Nutzernachname;
            }
            else
            {
                tempName = tempName + getLP_Nachname(LP_Nummer);
            }
            return tempName;
        }
    }
    /// <summary>
    /// Partner numbers outside 1 to 4 give an empty string, which getFreundinInfoText shows as
    /// "()".
    /// </summary>
    public string LP_AnspruchText
    {
        get
        {
            string ergebnis = "";
            switch (LP_Nummer)
            {
                case 1:
                    ergebnis = Sprache.Text(389);
                    break;
                case 2:
                    ergebnis = Sprache.Text(1117);
                    break;
                case 3:
                    ergebnis = Sprache.Text(1116);
                    break;
                case 4:
                    ergebnis = Sprache.Text(1118);
                    break;
            }
            return ergebnis;
        }
    }
    /// <summary>
    /// For example, parts 5 and 12 produce "05." and "12." in front of the unpadded third part.
    /// </summary>
    public string hochzeitstagString
    {
        get
        {
            string ergebnis = "";
            if (hochzeitstag[0] < 10)
            {
                ergebnis = "0" + hochzeitstag[0].ToString() + ".";
            }
            else
            {
                ergebnis = hochzeitstag[0].ToString() + ".";
            }
            if (hochzeitstag[1] < 10)
            {
                ergebnis = ergebnis + "0" + hochzeitstag[1].ToString() + ".";
            }
            else
            {
                ergebnis = ergebnis + hochzeitstag[1].ToString() + ".";
            }
            ergebnis = ergebnis + hochzeitstag[2].ToString();
            return ergebnis;
        }
    }
    /// <summary>
    /// The field initializer has already created the list, so the Clear call inside
    /// PrivatLebenStart has a list to work on. The list is then replaced by a fresh empty one.
    /// </summary>
    public PrivatLeben()
    {
        PrivatLebenStart();
        ExFreundin_Nummer= new List<byte>();
    }
    /// <summary>
    /// Restores starting values, with both happiness values at 50 and all child and ex-wife slots
    /// at 0. It does not touch hochzeitstag, LP_kinderzeit, LP_partnerzeit, m_Nutzernachname or
    /// m_hochzeitsCounter.
    /// </summary>
    public void PrivatLebenStart()
    {
        Privatzeit = 0;
        PrivatzeitDurchschnitt = 20;
        LP_Erziehung = 0;
        Lebenshaltung = 0;
        LP_Glueckslevel = 50;
        Glueckslevel = 50;
        LP_Nummer = 0;
        LP_verheiratet = 0;
        LP_Kinderwunsch = 0;
        LP_schwanger = 0;
        LP_AnzahlKinder = 0;
        for (int i = 0; i < 10; i++)
        {
            LP_Kindernamen[i] = "";
            LP_KinderMuetter[i] = 0;
            LP_KindGeburtsdatum[i] = 0;
            LP_KindTalent[i] = 0;
            Exfrau_Nummer[i] = 0;
            Exfrau_Unterhalt[i] = 0;
        }
        Wohnung = 254;
        PartyMode = 1;
        Ernaehrung = 2;
        Schmerzmittel = 1;
        MeTime = 2;
        Krankheitsverhalten = 2; //1 = Arzt, 2 = Hausmittel, 3 = Ignorieren

        // The integer Random.Range excludes 27, so the day is 2 to 26.
        zufallsTag = (ushort)UnityEngine.Random.Range(2, 27);
        ExFreundin_Nummer.Clear();
    }
    /// <summary>
    /// The write order must match the read order in Load field for field. Child names, mothers,
    /// birth dates and talents come before the ex-wife alimony values, and those come before the
    /// ex-wife numbers.
    /// </summary>
    public void Save(int vers = 0)
    {
        LoadClass.SaveByte(Privatzeit);
        LoadClass.SaveByte(PrivatzeitDurchschnitt);
        LoadClass.SaveByte(LP_Erziehung);
        LoadClass.SaveByte(Lebenshaltung);
        LoadClass.SaveByte(LP_Glueckslevel);
        LoadClass.SaveByte(LP_Nummer);
        LoadClass.SaveByte(LP_verheiratet);
        LoadClass.SaveByte(LP_Kinderwunsch);
        LoadClass.SaveByte(LP_schwanger);
        LoadClass.SaveByte(LP_AnzahlKinder);
        LoadClass.SaveByte(Wohnung);
        for (int i = 0; i < 10; i++)
        {
            LoadClass.SaveString(LP_Kindernamen[i]);
        }
        for (int i = 0; i < 10; i++)
        {
            LoadClass.SaveByte(LP_KinderMuetter[i]);
        }
        for (int i = 0; i < 10; i++)
        {
            LoadClass.SaveUInt(LP_KindGeburtsdatum[i]);
        }
        for (int i = 0; i < 10; i++)
        {
            LoadClass.SaveByte(LP_KindTalent[i]);
        }
        for (int i = 0; i < 10; i++)
        {
            LoadClass.SaveUShort(Exfrau_Unterhalt[i]);
        }
        for (int i = 0; i < 10; i++)
        {
            LoadClass.SaveByte(Exfrau_Nummer[i]);
        }
        LoadClass.SaveUShort(hochzeitstag[0]);
        LoadClass.SaveUShort(hochzeitstag[1]);
        LoadClass.SaveUShort(hochzeitstag[2]);
        LoadClass.SaveUInt(Glueckslevel);
        LoadClass.SaveByte(PartyMode);
        LoadClass.SaveByte(Ernaehrung);
        LoadClass.SaveByte(Schmerzmittel);
        LoadClass.SaveByte(MeTime);
        LoadClass.SaveByte(Krankheitsverhalten);
        LoadClass.SaveUShort(zufallsTag);
        LoadClass.SaveByte(LP_kinderzeit);
        LoadClass.SaveByte(LP_partnerzeit);
        //Hier merken, dass der counter vielleicht mal überlaufen könnte -- derzeit aber unrealistisch.
        LoadClass.SaveByte((byte)ExFreundin_Nummer.Count);
        // Load reads the count byte and then exactly that many entries, and it only does so when
        // Welt.VersionNr is above 10.
        for (int i = 0; i < ExFreundin_Nummer.Count; i++)
        {
            LoadClass.SaveByte(ExFreundin_Nummer[i]);
        }
    }

    /// <summary>
    /// With mitStatus set, a status line comes first for stages 1 to 3; stage 0 adds none. The rest
    /// is "Name (claim text)" followed by a newline.
    /// </summary>
    public string getFreundinInfoText(bool mitStatus = false)
    {
        string ergebnis = "";
        if (mitStatus)
        {
            switch (LP_verheiratet)
            {
                case 1:
                    ergebnis = Sprache.Text(1119) + "\n";
                    break;
                case 2:
                    ergebnis = Sprache.Text(1120) + "\n";
                    break;
                case 3:
                    ergebnis = Sprache.Text(1121) + "\n";
                    break;
            }
        }
        ergebnis = ergebnis + LP_Name + " (";
        ergebnis = ergebnis + LP_AnspruchText;
        ergebnis = ergebnis + ")" + "\n";
        return ergebnis;
    }

    /// <summary>
    /// Fills the first slot whose number is 0. If all ten slots are taken, only the number goes
    /// into ExFreundin_Nummer and the alimony value is not kept.
    /// </summary>
    public void AddExfrau(byte lP_Nummer, ushort tempUnterhalt)
    {
        for (int i = 0; i < 10; i++)
        {
            if (Exfrau_Nummer[i] == 0)
            {
                Exfrau_Nummer[i] = lP_Nummer;
                Exfrau_Unterhalt[i] = tempUnterhalt;
                return;
            }
        }
        ExFreundin_Nummer.Add(lP_Nummer);
    }

    /// <summary>
    /// Alimony is income times the stored percentage, divided by 100 in integers. For example, 5000
    /// with 20 gives 1000. If there are no ex-wives the result is an empty string.
    /// </summary>
    public string getExfrauInfoText(int monatsEinnahmen)
    {
        string ergebnis = "";
        for (int i = 0; i < 10; i++)
        {
            if (Exfrau_Nummer[i] != 0)
            {
                ergebnis = ergebnis + getExfrauName(Exfrau_Nummer[i]) + ", " + Sprache.Text(1122) + ": " + HF.FormatGTZ(((monatsEinnahmen * Exfrau_Unterhalt[i]) / 100), 0, false) + " €\n";
            }
        }
        return ergebnis;
    }

    public void Load(int vers = 0)
    {
        // Reset empties ExFreundin_Nummer, so the Add calls below build it from scratch. Fields
        // that an older save does not hold keep their start values.
        Reset();
        Privatzeit = LoadClass.LadeByte("Privatzeit");
        PrivatzeitDurchschnitt = LoadClass.LadeByte("PrivatzeitDurchschnitt");
        LP_Erziehung = LoadClass.LadeByte("LP_Erziehung");
        Lebenshaltung = LoadClass.LadeByte("Lebensstil");
        LP_Glueckslevel = LoadClass.LadeByte("LP_Glueckslevel");
        LP_Nummer = LoadClass.LadeByte("LP_Nummer");
        LP_verheiratet = LoadClass.LadeByte("LP_verheiratet");
        LP_Kinderwunsch = LoadClass.LadeByte("LP_Kinderwunsch");
        LP_schwanger = LoadClass.LadeByte("LP_schwanger");
        LP_AnzahlKinder = LoadClass.LadeByte("LP_AnzahlKinder");
        Wohnung = LoadClass.LadeByte("Wohnung");
        for (int i = 0; i < 10; i++)
        {
            LP_Kindernamen[i] = LoadClass.LadeString("LP_Kindernamen" + i.ToString());
        }
        for (int i = 0; i < 10; i++)
        {
            LP_KinderMuetter[i] = LoadClass.LadeByte("LP_KinderMuetter" + i.ToString());
        }
        for (int i = 0; i < 10; i++)
        {
            LP_KindGeburtsdatum[i] = LoadClass.LadeUInt("LP_Geburtsdatum" + i.ToString());
        }
        for (int i = 0; i < 10; i++)
        {
            LP_KindTalent[i] = LoadClass.LadeByte("LP_KindTalent" + i.ToString());
        }
        for (int i = 0; i < 10; i++)
        {
            Exfrau_Unterhalt[i] = LoadClass.LadeUShort("Exfrau_Unterhalt" + i.ToString(), true);
        }
        for (int i = 0; i < 10; i++)
        {
            Exfrau_Nummer[i] = LoadClass.LadeByte("Exfrau_Nummer" + i.ToString());
        }
        hochzeitstag[0] = LoadClass.LadeUShort("hochzeitstag[0]", true);
        hochzeitstag[1] = LoadClass.LadeUShort("hochzeitstag[1]", true);
        hochzeitstag[2] = LoadClass.LadeUShort("hochzeitstag[2]", true);
        Glueckslevel = LoadClass.LadeUInt("Glueckslevel");
        PartyMode = LoadClass.LadeByte("PartyMode");
        Ernaehrung = LoadClass.LadeByte("Ernaehrung");
        Schmerzmittel = LoadClass.LadeByte("Schmerzmittel");
        MeTime = LoadClass.LadeByte("MeTime");
        Krankheitsverhalten = LoadClass.LadeByte("Krankheitsverhalten");
        zufallsTag = LoadClass.LadeUShort("zufallsTag", true);
        LP_kinderzeit = LoadClass.LadeByte("LP_kinderzeit");
        LP_partnerzeit = LoadClass.LadeByte("LP_partnerzeit");
        // Older saves hold no ex-girlfriend block, so the list stays empty for them.
        if (Welt.VersionNr > 10)
        {
            //Hier merken, dass der counter vielleicht mal überlaufen könnte -- derzeit aber unrealistisch.
            byte ExFrauAnzahl = LoadClass.LadeByte("Anzahl");
            for (int i = 0; i < ExFrauAnzahl; i++)
            {
                ExFreundin_Nummer.Add(LoadClass.LadeByte("Freundinen"));
            }
        }
    }

    public void Reset()
    {
        PrivatLebenStart();
    }

    /// <summary>
    /// Sets a fixed profile. Under GesundheitBudget it scores +1 for MeTime 2, +2 for Schmerzmittel
    /// 0, +1 for PartyMode 1 and +2 for Ernaehrung 1, for a total of +6.
    /// </summary>
    public void CoFitnesstrainer()
    {
        PartyMode = 1;
        Ernaehrung = 1;
        Schmerzmittel = 0;
        MeTime = 2;
        Krankheitsverhalten = 1;
    }

    /// <summary>
    /// MeTime 0 to 3 gives -3, -1, +1 or +3; any other value gives 0.
    /// </summary>
    public int ZeitBudget()
    {
        int tempZeitBudget = 0;
        switch (MeTime)
        {
            case 0:
                tempZeitBudget = -3;
                break;
            case 1:
                tempZeitBudget = -1;
                break;
            case 2:
                tempZeitBudget = 1;
                break;
            case 3:
                tempZeitBudget = 3;
                break;
        }

        return tempZeitBudget;
    }

    /// <summary>
    /// Adds four independent per-setting modifiers, so the result lies between -8 and +9. The
    /// starting settings from PrivatLebenStart give +1 + 1 + 1 - 1 = 2.
    /// </summary>
    public int GesundheitBudget()
    {
        int tempGesundheitBudget = 0;

        switch (MeTime)
        {
            case 0:
                tempGesundheitBudget -= 2;
                break;
            case 1:
                tempGesundheitBudget -= 1;
                break;
            case 2:
                tempGesundheitBudget += 1;
                break;
            case 3:
                tempGesundheitBudget += 2;
                break;
        }
        switch (Schmerzmittel)
        {
            case 0:
                tempGesundheitBudget += 2;
                break;
            case 1:
                tempGesundheitBudget += 1;
                break;
            case 2:
                tempGesundheitBudget -= 1;
                break;
            case 3:
                tempGesundheitBudget -= 2;
                break;
        }
        switch (PartyMode)
        {
            case 0:
                tempGesundheitBudget += 2;
                break;
            case 1:
                tempGesundheitBudget += 1;
                break;
            case 2:
                tempGesundheitBudget -= 1;
                break;
            case 3:
                tempGesundheitBudget -= 2;
                break;
        }
        switch (Ernaehrung)
        {
            case 0:
                tempGesundheitBudget += 3;
                break;
            case 1:
                tempGesundheitBudget += 2;
                break;
            case 2:
                tempGesundheitBudget -= 1;
                break;
            case 3:
                tempGesundheitBudget -= 2;
                break;
        }
        return tempGesundheitBudget;
    }

    /// <summary>
    /// Reads the user's happiness, not the partner's. The result is always negative, from -80 below
    /// 10 up to -10 at 80 or more. The starting level of 50 gives -30.
    /// </summary>
    public int GesundheitvomGlueck()
    {
        if (m_Glueckslevel < 10)
        {
            return -80;
        }
        if (m_Glueckslevel < 20)
        {
            return -50;
        }
        if (m_Glueckslevel < 40)
        {
            return -40;
        }
        if (m_Glueckslevel < 60)
        {
            return -30;
        }
        if (m_Glueckslevel < 80)
        {
            return -20;
        }
        return -10;
    }

    /// <summary>
    /// Computes the partner's monthly happiness change, applies it and may queue a phone message.
    /// checkNutzer must not be null, because several later steps read it without a check.
    /// </summary>
    public void calculateMonatsGlueckFreundin(Nutzer checkNutzer)
    {
        //Beziehungsglück berechnen
        int tempBeziehung = 0;
        int tempChar = 0;

        // tempChar scales how strongly the partner reacts to a poor home and a cheap lifestyle.
        // Partners 1, 2, 3 and 4 get 1, 2, 0 and 3; with no partner it stays 0.
        switch (LP_Nummer)
        {
            case 1:
                tempChar = 1;
                break;
            case 2:
                tempChar = 2;
                break;
            case 3:
                tempChar = 0;
                break;
            case 4:
                tempChar = 3;
                break;
        }

        // Only the looser party levels help. A partner with tempChar 3 gains nothing at level 2
        // and only 1 at level 3.
        switch (PartyMode)
        {
            case 0:
                //0 = Tabu
                break;
            case 1:
                //1 = Moderat
                break;
            case 2:
                //2 = locker
                if (tempChar != 3)
                {
                    tempBeziehung += 1;
                }
                break;
            case 3:
                //3 = Zügellos
                if (tempChar != 3)
                {
                    tempBeziehung += 2;
                }
                else
                {
                    tempBeziehung += 1;
                }
                break;
        }

        // Fitness&Wellness Trainer integrieren
        if ((checkNutzer.angestellte.m_FitnessTrainer != null) && (checkNutzer.angestellte.m_FitnessTrainer.getFitnessCharakter() == Enums.FitnesTrainerCharakter.LifeCoach))
        { tempBeziehung += 1; }
        if ((checkNutzer.angestellte.m_Physio != null) && (checkNutzer.angestellte.m_Physio.getPhysioCharakter() == Enums.PhysioSpezialisierung.Wellness))
        { tempBeziehung += 1; }

        //Auswirkung der Kinderwunsch
        //kinderzeit: Kinder dürfen nicht nerven, aber sollen spürbar seien...
        if (LP_AnzahlKinder > 0)
        {
            // The integer ranges exclude their upper bound, so the levels add -10 to -6, -5 to -3,
            // 0 to 4, or 5 to 9.
            switch (LP_kinderzeit)
            {
                case 0:
                    //0 = praktisch nie
                    tempBeziehung += UnityEngine.Random.Range(-10, -5);
                    break;
                case 1:
                    //1 = eher wenig
                    tempBeziehung += UnityEngine.Random.Range(-5, -2);
                    break;
                case 2:
                    //2 = normal
                    tempBeziehung += UnityEngine.Random.Range(0, 5);
                    break;
                case 3:
                    //3 = besonders kinderfreundlich
                    tempBeziehung += UnityEngine.Random.Range(5, 10);
                    break;
            }
        }

        //Charaktereinwirkung
        tempBeziehung += Charakter_H.GetCharakterWirkung(Enums.attribut.partnerglueck, checkNutzer);
        //Berater: Partnerberater
        if ((checkNutzer != null) && (checkNutzer.angestellte.m_Berater != null) && (checkNutzer.angestellte.m_Berater.getBeraterCharakter() == Enums.BeraterCharakter.Partnerberater))
            tempBeziehung += 10;

        // Negative home scores cost an extra tempChar * 5, and positive ones lose tempChar * 2.
        // With tempChar 3, a score of -3 gives -20 and a score of 3 gives +24.
        int tempWohnung = checkNutzer.nutzereigentum.getWohnungsPartnerGlueck(checkNutzer);
        switch (tempWohnung)
        {
            case -3:
                tempBeziehung -= 5 + (tempChar * 5);
                break;
            case -2:
                tempBeziehung -= 2 + (tempChar * 5);
                break;
            case -1:
                tempBeziehung -= 0 + (tempChar * 5);
                break;
            case 0:
                tempBeziehung = tempBeziehung;
                break;
            case 1:
                tempBeziehung += 10 - (tempChar * 2);
                break;
            case 2:
                tempBeziehung += 20 - (tempChar * 2);
                break;
            case 3:
                tempBeziehung += 30 - (tempChar * 2);
                break;
        }

        // The lower bound grows with tempChar. For tempChar 2, level 0 adds -12 to -6.
        switch (LP_partnerzeit)
        {
            case 0:
                //0 = praktisch nie
                tempBeziehung += UnityEngine.Random.Range(-10 - tempChar, -5);
                break;
            case 1:
                //1 = eher wenig
                tempBeziehung += UnityEngine.Random.Range(-5 - tempChar, -2);
                break;
            case 2:
                //2 = normal
                tempBeziehung += UnityEngine.Random.Range(0, 5);
                break;
            case 3:
                //3 = extrem
                tempBeziehung += UnityEngine.Random.Range(5, 10);
                break;
        }



        // For tempChar 2 at age 30, Lebenshaltung 0 subtracts 6 + 10 = 16. Level 1 costs nothing
        // up to age 25. Levels 2 and 3 give 20 or 35 minus tempChar * 5, so +5 or +20 for tempChar
        // 3.
        switch (Lebenshaltung)
        {
            case 0:
                if (checkNutzer.m_NutzerSpieler.GetAlter() > 28)
                {
                    tempBeziehung -= 6 + (tempChar * 5);
                }
                else if (checkNutzer.m_NutzerSpieler.GetAlter() > 25)
                {
                    tempBeziehung -= 3 + (tempChar * 5);
                }
                else
                {
                    tempBeziehung -= 0 + (tempChar * 5);
                }
                break;
            case 1:
                if (checkNutzer.m_NutzerSpieler.GetAlter() > 25)
                {
                    tempBeziehung -= 0 + (tempChar * 5);
                }
                break;
            case 2:
                tempBeziehung += 20 - (tempChar * 5);
                break;
            case 3:
                tempBeziehung += 35 - (tempChar * 5);
                break;
        }

        // The property score counts three times, so a score of 2 adds 6.
        int tempEigent = checkNutzer.getEigentumPartnerGlueck() * 3;
        tempBeziehung = tempBeziehung + tempEigent;

        // The full total is applied here, and changeLPGlueck caps the result between 0 and 100.
        // The message below still shows the uncapped total.
        changeLPGlueck(tempBeziehung);

        // No message is added when the total is exactly 0.
        if (tempBeziehung > 0)
        {
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1962) + " " + LP_Name + " " + Sprache.Text(1963) + " " + tempBeziehung.ToString() + ".\n\n";
        }
        else if (tempBeziehung < 0)
        {
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1962) + " " + LP_Name + " " + Sprache.Text(1964) + " " + tempBeziehung.ToString() + ".\n\n";
        }

        // Only in months 2, 4 and 8 does the partner's happiness pick which range is passed to
        // RandN: 70 or more, 40 to 69, or below 40. The drawn number becomes the pending SMS, and
        // SMSAnzahl is set to 1.
        if (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 8 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 2 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 4)
        {
            int zufallssms = RandN.GetZufall(4);
            if (LP_Glueckslevel >= 70)
            {
                checkNutzer.m_NutzerHandy.currentSMS = (ushort)zufallssms;
            }
            else if (LP_Glueckslevel >= 40)
            {
                zufallssms = RandN.GetZufallRange(4, 7);
                checkNutzer.m_NutzerHandy.currentSMS = (ushort)zufallssms;
            }
            else
            {
                zufallssms = RandN.GetZufallRange(7, 10);
                checkNutzer.m_NutzerHandy.currentSMS = (ushort)zufallssms;
            }
            checkNutzer.m_NutzerHandy.SMSAnzahl = 1;
        }
    }

    /// <summary>
    /// Sums the user's monthly happiness modifiers and then turns the total into a step from -3 to
    /// +3 for changeGlueck, along with one mail. The starting settings give -10 + 10 + 10 = +10
    /// before the modifiers that depend on the Nutzer.
    /// </summary>
    public void calculateMonatsGlueck(Nutzer checkNutzer)
    {
        int tempGlueckslevel = 0;
        switch (PartyMode)
        {
            case 0:
                //0 = Tabu
                tempGlueckslevel -= 20;
                break;
            case 1:
                //1 = Moderat
                tempGlueckslevel -= 10;
                break;
            case 2:
                //2 = locker
                tempGlueckslevel += 10;
                break;
            case 3:
                //3 = Zügellos
                tempGlueckslevel += 30;
                break;
        }

        switch (Ernaehrung)
        {
            case 0:
                //0 = streng
                tempGlueckslevel -= 30;
                break;
            case 1:
                //1 = gesund
                tempGlueckslevel -= 10;
                break;
            case 2:
                //2 = zügellos
                tempGlueckslevel += 10;
                break;
            case 3:
                //3 = ungesund
                tempGlueckslevel += 30;
                break;
        }

        switch (MeTime)
        {
            case 0:
                //0 = nie
                tempGlueckslevel -= 20;
                break;
            case 1:
                //1 = nicht so oft
                tempGlueckslevel -= 10;
                break;
            case 2:
                //2 = gerne
                tempGlueckslevel += 10;
                break;
            case 3:
                //3 = ständig
                tempGlueckslevel += 20;
                break;
        }

        tempGlueckslevel += Charakter_H.GetCharakterWirkung(Enums.attribut.glueck, checkNutzer);
        // Element 0 is the mail sender text. It is replaced by the advisor's name when an advisor
        // exists.
        string[] tempNachricht = new string[3]; tempNachricht[0] = Sprache.Text(346); tempNachricht[1] = ""; tempNachricht[2] = "";

        if ((checkNutzer != null) && (checkNutzer.angestellte.m_Berater != null))
        {
            tempNachricht[0] = checkNutzer.angestellte.m_Berater.getName();
            if (checkNutzer.angestellte.m_Berater.getBeraterCharakter() == Enums.BeraterCharakter.LifeCoach)
            {
                tempGlueckslevel = tempGlueckslevel + 10;
            }
        }

        //Auswirkung der Kinderwunsch
        if (LP_AnzahlKinder > 0)
        {
            // Only levels 2 and 3 count here, and both add 0 to 4. Levels 0 and 1 have no effect
            // on the user.
            switch (LP_kinderzeit)
            {
                case 2:
                    //2 = normal
                    tempGlueckslevel += UnityEngine.Random.Range(0, 5);
                    break;
                case 3:
                    //3 = besonders kinderfreundlich
                    tempGlueckslevel += UnityEngine.Random.Range(0, 5);
                    break;
            }
        }

        // Fitness&Wellness Trainer integrieren
        if ((checkNutzer.angestellte.m_FitnessTrainer != null) && (checkNutzer.angestellte.m_FitnessTrainer.getFitnessCharakter() == Enums.FitnesTrainerCharakter.LifeCoach))
        { tempGlueckslevel += 10; }
        if ((checkNutzer.angestellte.m_Physio != null) && (checkNutzer.angestellte.m_Physio.getPhysioCharakter() == Enums.PhysioSpezialisierung.Wellness))
        { tempGlueckslevel += 10; }

        // Unlike the partner version, the home score here is a flat 10 points per step.
        int tempWohnung = checkNutzer.nutzereigentum.getWohnungsGlueck(checkNutzer);
        switch (tempWohnung)
        {
            case -3:
                tempGlueckslevel -= 30;
                break;
            case -2:
                tempGlueckslevel -= 20;
                break;
            case -1:
                tempGlueckslevel -= 10;
                break;
            case 0:
                tempGlueckslevel = tempGlueckslevel;
                break;
            case 1:
                tempGlueckslevel += 10;
                break;
            case 2:
                tempGlueckslevel += 20;
                break;
            case 3:
                tempGlueckslevel += 30;
                break;
        }

        // Car scores of 1 to 3, 4 to 5, and 6 or more add 10, 20 or 30; 0 or less adds nothing.
        int tempAuto = checkNutzer.getAutoGlueck();
        if (tempAuto >= 6)
        {
            tempGlueckslevel += 30;
        }
        else if (tempAuto >= 4)
        {
            tempGlueckslevel += 20;
        }
        else if (tempAuto >= 1)
        {
            tempGlueckslevel += 10;
        }

        int tempEigent = checkNutzer.getEigentumGlueck() * 3;
        tempGlueckslevel = tempGlueckslevel + tempEigent;

        // Lebenshaltung 0 costs 10, 20 or 40 depending on age. Level 1 costs nothing up to age 25.
        switch (Lebenshaltung)
        {
            case 0:
                if (checkNutzer.m_NutzerSpieler.GetAlter() > 28)
                {
                    tempGlueckslevel -= 40;
                }
                else if (checkNutzer.m_NutzerSpieler.GetAlter() > 25)
                {
                    tempGlueckslevel -= 20;
                }
                else
                {
                    tempGlueckslevel -= 10;
                }
                break;
            case 1:
                if (checkNutzer.m_NutzerSpieler.GetAlter() > 28)
                {
                    tempGlueckslevel -= 20;
                }
                else if (checkNutzer.m_NutzerSpieler.GetAlter() > 25)
                {
                    tempGlueckslevel -= 10;
                }
                break;
            case 2:
                tempGlueckslevel += 20;
                break;
            case 3:
                tempGlueckslevel += 50;
                break;
        }


        // The bands are below -100, below -50, below 0, exactly 0, below 50, below 100, and 100 or
        // more. They map to steps -3, -2, -1, 0, +1, +2, +3 and to mail ids 12 to 18 in that
        // order. For example, a total of 75 gives +2 and mail 17.
        if (tempGlueckslevel < -100)
        {
            changeGlueck(-3);
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1965) + " 3 .\n\n";
            //Email 1b
            checkNutzer.m_Mailbox.receiveMail(12, tempNachricht);
        }
        else if (tempGlueckslevel < -50)
        {
            changeGlueck(-2);
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1965) + " 2 .\n\n";
            //Email 1a
            checkNutzer.m_Mailbox.receiveMail(13, tempNachricht);
        }
        else if (tempGlueckslevel < 0)
        {
            changeGlueck(-1);
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1965) + " 1.\n\n";
            //Email 1
            checkNutzer.m_Mailbox.receiveMail(14, tempNachricht);
        }
        else if (tempGlueckslevel == 0)
        {
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1967) + "\n\n";
            // A change of 0 leaves Glueckslevel as it is; the call only keeps the band pattern.
            changeGlueck(0);
            //Email 2
            checkNutzer.m_Mailbox.receiveMail(15, tempNachricht);
        }
        else if (tempGlueckslevel < 50)
        {
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1966) + " 1.\n\n";
            changeGlueck(1);
            //Email 3
            checkNutzer.m_Mailbox.receiveMail(16, tempNachricht);
        }
        else if (tempGlueckslevel < 100)
        {
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1966) + " 2.\n\n";
            changeGlueck(2);
            //Email 4
            checkNutzer.m_Mailbox.receiveMail(17, tempNachricht);
        }
        else
        {
            checkNutzer.TNachrichtText = checkNutzer.TNachrichtText + Sprache.Text(1966) + " 3.\n\n";
            changeGlueck(3);
            //Email 5
            checkNutzer.m_Mailbox.receiveMail(18, tempNachricht);
        }
    }
    /// <summary>
    /// Returns the full name for partner numbers 1 to 4, the same pairs that getFreundinVorname and
    /// getLP_Nachname return. Other numbers give an empty string.
    /// </summary>
    public string getExfrauName(int welche)
    {
        string ergebnis = "";
        switch (welche)
        {
            case 1:
                ergebnis = "Tanja Thalberg";
                break;
            case 2:
                ergebnis = "Katja Fink";
                break;
            case 3:
                ergebnis = "Louisa Schäfer";
                break;
            case 4:
                ergebnis = "Hannah Ebersbacher";
                break;
        }
        return ergebnis;
    }

    /// <summary>
    /// Static so callers can resolve a partner number without an instance. Numbers outside 1 to 4
    /// give an empty string.
    /// </summary>
    public static string getFreundinVorname(byte checkNummer)
    {
        string ergebnis = "";
        switch (checkNummer)
        {
            case 1:
                ergebnis = "Tanja";
                break;
            case 2:
                ergebnis = "Katja";
                break;
            case 3:
                ergebnis = "Louisa";
                break;
            case 4:
                ergebnis = "Hannah";
                break;
        }
        return ergebnis;
    }

    public static string getLP_Nachname(int checkNummer)
    {
        string ergebnis = "";
        switch (checkNummer)
        {
            case 1:
                ergebnis = "Thalberg";
                break;
            case 2:
                ergebnis = "Fink";
                break;
            case 3:
                ergebnis = "Schäfer";
                break;
            case 4:
                ergebnis = "Ebersbacher";
                break;
        }
        return ergebnis;
    }

    /// <summary>
    /// Counts the filled ex-wife slots only; entries in ExFreundin_Nummer are not counted.
    /// </summary>
    public int getExfrauCount()
    {
        int tempCount = 0;
        for (int i = 0; i < 10; i++)
        {
            if (Exfrau_Nummer[i] != 0)
            {
                tempCount++;
            }
        }
        return tempCount;
    }

    /// <summary>
    /// Names the most recent child at index LP_AnzahlKinder - 1, so it belongs after the birth step
    /// in SchwangerCheck. With no children the index is -1 and the array access throws.
    /// </summary>
    public void kindTaufen(string m_Text)
    {
        LP_Kindernamen[LP_AnzahlKinder - 1] = m_Text;
        LP_KinderMuetter[LP_AnzahlKinder - 1] = LP_Nummer;
    }

    /// <summary>
    /// deBug is a local false, so each "|| deBug" test reduces to its other condition. A pregnancy
    /// starts only for a married partner (stage 3) who wants a child, with fewer than 3 children,
    /// partner happiness above 80 and a roll of 71 to 99, which is 29 chances in 100.
    /// </summary>
    public void SchwangerCheck(Nutzer checkNutzer)
    {
        bool deBug = false;
        if ((LP_Nummer != 0) && ((LP_verheiratet == 3) || deBug))
        {
            if (((LP_Kinderwunsch == 1) || deBug) && (LP_schwanger == 0) && (LP_AnzahlKinder < 3) && ((LP_Glueckslevel > 80) || deBug) && ((UnityEngine.Random.Range(0, 100) > 70) || deBug))
            {
                LP_schwanger = 1;
                checkNutzer.m_NutzerNotification.NotifyNutzer(checkNutzer, NutzerNotification.notificationArt.mailUndPopup, Sprache.Text(478), LP_Name, Sprache.Text(479), "", NutzerNotification.notificationInputZiel.keines, "");
            }
            // The start call already raises the counter from 1 to 2. Each later call adds 1, so
            // the counter reaches 11 and the child is born on the ninth call after the start.
            if (LP_schwanger != 0)
            {
                LP_schwanger++;
                if ((LP_schwanger > 10) || deBug)
                {
                    DateTime currentDateTime = new DateTime((int)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr, Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat, Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag);
                    // The child count is the index of the next free slot. For example, with one
                    // child the new one goes into slot 1.
                    LP_KindGeburtsdatum[checkNutzer.privatLeben.LP_AnzahlKinder] = Zeit.GetDatum(currentDateTime);
                    // Starting talent is 10 to 49, because the integer Range excludes 50.
                    LP_KindTalent[checkNutzer.privatLeben.LP_AnzahlKinder] = (byte)UnityEngine.Random.Range(10, 50);
                    LP_AnzahlKinder++;

                    Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.LP_AnzahlKinder, LP_AnzahlKinder);

                    Nation m_Nation = Welt_H.SucheNation(checkNutzer.m_NationID);
                    // "Neo" is the name suggested when the nation is missing or GetRandomName
                    // fails. The notification asks for a child name, with this as the preset
                    // input.
                    string name = "Neo";
                    string nil = "";
                    ushort landID = 0;
                    if (m_Nation != null)
                    {
                        landID = m_Nation.m_LandID;
                        if (!m_Nation.namen.GetRandomName(ref name, ref nil, ref nil, ref landID))
                        {
                            name = "Neo";
                        }
                    }

                    checkNutzer.m_NutzerNotification.NotifyNutzer(checkNutzer, NutzerNotification.notificationArt.mailUndPopup, Sprache.Text(480), LP_Name, LP_Name + ": " + Sprache.Text(481), Sprache.Text(482) + ":", NutzerNotification.notificationInputZiel.kindername, name);

                    // Both fields are cleared, so a new pregnancy needs LP_Kinderwunsch set to 1
                    // again.
                    LP_schwanger = 0;
                    LP_Kinderwunsch = 0;
                }
            }
        }
    }

    public void MonatBeginn(Nutzer checkNutzer)
    {
        // Draws a new day from 2 to 26 at each month start.
        zufallsTag = (ushort)UnityEngine.Random.Range(2, 27);
    }

    /// <summary>
    /// For each child it lists the name followed by the user's name, the birth date, and the talent
    /// text with its percentage. With no children it returns a single fixed text.
    /// </summary>
    public string getKinderInfoText(Nutzer checkNutzer)
    {
        string ergebnis = "";

        if (LP_AnzahlKinder == 0)
        {
            ergebnis = Sprache.Text(115);
        }
        else
        {
            for (int i = 0; i < LP_AnzahlKinder; i++)
            {
                if (LP_KinderMuetter[i] != LP_Nummer)
                {
                    ergebnis = ergebnis + LP_Kindernamen[i] + " " + checkNutzer.m_Name;
                }
                else
                {
                    ergebnis = ergebnis + LP_Kindernamen[i] + " " + checkNutzer.m_Name;
                }
                ergebnis = ergebnis + "\n" + Zeit.GetDatumString(LP_KindGeburtsdatum[i]) + "\n" + Sprache.Text(743) + ": " + getTalentText(LP_KindTalent[i]) + " (" + LP_KindTalent[i].ToString() + "%)" + "\n\n";
            }
        }
        return ergebnis;
    }

    /// <summary>
    /// Time cost is 5, 10 or 15 for child levels 1 to 3. It is 0 without children or at level 0.
    /// </summary>
    public uint getKinderZeitaufwand()
    {
        uint tempZeitaufwand = 0;
        if ((LP_AnzahlKinder > 0) && (LP_kinderzeit > 0))
        {
            switch (LP_kinderzeit)
            {
                case 1:
                    //1 = eher wenig
                    tempZeitaufwand = 5;
                    break;
                case 2:
                    //2 = normal
                    tempZeitaufwand = 10;
                    break;
                case 3:
                    //3 = besonders kinderfreundlich
                    tempZeitaufwand = 15;
                    break;
            }
        }
        return tempZeitaufwand;
    }

    /// <summary>
    /// Counts from stage 1 (engaged) onward. Levels 1 to 3 cost 5, 10 or 15.
    /// </summary>
    public uint getPartnerZeitaufwand()
    {
        uint tempZeitaufwand = 0;
        if ((LP_verheiratet > 0) && (LP_partnerzeit > 0))
        {
            switch (LP_partnerzeit)
            {
                case 1:
                    //1 = alles halb so wild
                    tempZeitaufwand = 5;
                    break;
                case 2:
                    //2 = normal
                    tempZeitaufwand = 10;
                    break;
                case 3:
                    //3 = extrem
                    tempZeitaufwand = 15;
                    break;
            }
        }
        return tempZeitaufwand;
    }


    /// <summary>
    /// The bands are above 90, above 70, above 50, above 30, and the rest. For example, a talent of
    /// 49 gets text 228 and a talent of 30 gets text 397.
    /// </summary>
    private string getTalentText(int checkProzent)
    {
        string ergebnis = "";
        if (checkProzent > 90)
        {
            ergebnis = Sprache.Text(1124);
        }
        else if (checkProzent > 70)
        {
            ergebnis = Sprache.Text(1126);
        }
        else if (checkProzent > 50)
        {
            ergebnis = Sprache.Text(1125);
        }
        else if (checkProzent > 30)
        {
            ergebnis = Sprache.Text(228);
        }
        else
        {
            ergebnis = Sprache.Text(397);
        }
        return ergebnis;
    }

    /// <summary>
    /// Keeps Glueckslevel between 0 and 100. For example, 95 + 3 gives 98, 98 + 3 is capped at 100,
    /// and 2 - 3 floors at 0. A change of 0 does nothing.
    /// </summary>
    public void changeGlueck(int aenderung)
    {
        int tempSumme = (int)Glueckslevel;
        if (aenderung > 0)
        {
            tempSumme = tempSumme + aenderung;
            if (tempSumme < 100)
            {
                Glueckslevel = Glueckslevel + (uint)aenderung;
                return;
            }
            else
            {
                Glueckslevel = 100;
                return;
            }
        }
        else if (aenderung < 0)
        {
            tempSumme = tempSumme + aenderung;
            if (tempSumme > 0)
            {
                Glueckslevel = Glueckslevel - (uint)Mathf.Abs(aenderung);
                return;
            }
            else
            {
                Glueckslevel = 0;
                return;
            }
        }
    }

    /// <summary>
    /// Casts straight to byte, without the 0 to 100 limit that changeLPGlueck enforces.
    /// </summary>
    public void setLPGlueck(int wert)
    {
        LP_Glueckslevel = (byte)wert;
    }

    /// <summary>
    /// Positive changes are capped at 100; for example, 90 + 15 gives 100. Negative changes
    /// subtract the amount and floor at 0; for example, 60 - 25 gives 35 and 10 - 25 gives 0.
    /// </summary>
    public void changeLPGlueck(int aenderung)
    {
        int tempSumme = LP_Glueckslevel;
        if (aenderung > 0)
        {
            tempSumme = tempSumme + aenderung;
            if (tempSumme < 100)
            {
                LP_Glueckslevel = (byte)(LP_Glueckslevel + (byte)aenderung);
                return;
            }
            else
            {
                LP_Glueckslevel = 100;
                return;
            }
        }
        else if (aenderung < 0)
        {
            tempSumme = tempSumme - aenderung;
            if (tempSumme > 0)
            {
                byte tempZahl = (byte)Mathf.Abs(aenderung);
                if (LP_Glueckslevel >= tempZahl)
                {
                    LP_Glueckslevel = (byte)(LP_Glueckslevel - tempZahl);
                }
                else
                {
                    LP_Glueckslevel = 0;
                }
                return;
            }
            else
            {
                LP_Glueckslevel = 0;
                return;
            }
        }
    }

    /// <summary>
    /// A married partner goes through Scheidung instead. Otherwise the partner number is added to
    /// ExFreundin_Nummer, and both the stage and the partner are cleared.
    /// </summary>
    public void Trennung(Nutzer pNutzer)
    {
        if (LP_verheiratet >= 3)
        {
            Scheidung(pNutzer);
            return;
        }
        ExFreundin_Nummer.Add(LP_Nummer);
        LP_verheiratet = 0;
        LP_Nummer = 0;
    }

    /// <summary>
    /// LP_verheiratet is cleared first so that the Trennung call at the end takes the
    /// plain-separation path. As a result, the divorced partner also lands in ExFreundin_Nummer.
    /// Because the stage is already 0, LP_Name in the payment entry uses the partner's own surname.
    /// The settlement is wealth times the contract percentage over 100; for example, 200000 at 25
    /// gives 50000.
    /// </summary>
    public void Scheidung(Nutzer pNutzer)
    {
        Ehevertrag tempEhevertrag = (Ehevertrag)pNutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.ehevertrag);
        LP_verheiratet = 0;

        AddExfrau(LP_Nummer, (ushort)tempEhevertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat));
        int tempAusgleich = (int)(pNutzer.GetVermoegen() * tempEhevertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) / 100);
        pNutzer.AusgabenVerrechnen(tempAusgleich, Kalkulation.Kontobewegung.ausgleichsZahlung, LP_Name);

        Trennung(pNutzer);
        LP_Nummer = 0;
    }
    /// <summary>
    /// Changes each child's talent once per call according to LP_kinderzeit. Level 0 lowers it and
    /// levels 2 and 3 raise it.
    /// </summary>
    public void Erziehung()
    {
        byte tempKindRueckschritt = 0;
        switch (LP_kinderzeit)
        {
            case 0:
                //0 = praktisch nie
                for (int i = 0; i < LP_AnzahlKinder; i++)
                {
                    // The roll is 3 or 4. If it is at least the current talent, the talent becomes
                    // 0 instead of going below zero.
                    sbyte sbyteBackup = Convert.ToSByte(UnityEngine.Random.Range(3, 5));
                    tempKindRueckschritt = (byte)Mathf.Abs(sbyteBackup);
                    if (sbyteBackup >= LP_KindTalent[i])
                    {
                        LP_KindTalent[i] = 0;
                    }
                    else
                    {
                        LP_KindTalent[i] = (byte)(LP_KindTalent[i] - tempKindRueckschritt);
                    }
                }
                break;
            case 1:
                //1 = eher wenig
                for (int i = 0; i < LP_AnzahlKinder; i++)
                {
                    sbyte sbyteBackup = Convert.ToSByte(UnityEngine.Random.Range(3, 0));
                    tempKindRueckschritt = (byte)Mathf.Abs(sbyteBackup);
                    if (sbyteBackup >= LP_KindTalent[i])
                    {
                        LP_KindTalent[i] = 0;
                    }
                    else
                    {
                        LP_KindTalent[i] = (byte)(LP_KindTalent[i] - tempKindRueckschritt);
                    }
                }
                break;
            case 2:
                //2 = normal
                for (int i = 0; i < LP_AnzahlKinder; i++)
                {
                    // Talent is at most 100 before the addition, and 100 + 4 still fits in a byte,
                    // so the cap below works.
                    LP_KindTalent[i] = (byte)(LP_KindTalent[i] + Convert.ToByte(UnityEngine.Random.Range(1, 5)));
                    if (LP_KindTalent[i] > 100)
                    {
                        LP_KindTalent[i] = 100;
                    }
                }
                break;
            case 3:
                //3 = auf Talente achten
                for (int i = 0; i < LP_AnzahlKinder; i++)
                {
                    // The roll is 5 to 9. A talent of 95 would become 104 and is then capped at
                    // 100.
                    LP_KindTalent[i] = (byte)(LP_KindTalent[i] + Convert.ToByte(UnityEngine.Random.Range(5, 10)));
                    if (LP_KindTalent[i] > 100)
                    {
                        LP_KindTalent[i] = 100;
                    }
                }
                break;
        }
    }
}
