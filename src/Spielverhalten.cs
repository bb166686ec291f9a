/*
 * Holds ten independent match-behaviour settings. Each is an enum field with a pass-through
 * property and a read-only property that turns the current value into localized text through
 * Sprache.Text. Every text getter starts from a preset text and then overwrites it in a switch, so
 * a value outside the four named members still yields that preset. CoPlanung fills all ten fields
 * at random, while Save and Load move them to and from LoadClass as unsigned integers in one fixed
 * sequence. The enum numbers 0 to 3 are therefore both the persisted format and the switch keys.
 */
using UnityEngine;

/// <summary>
/// Nothing here is static, so each instance starts from the field initialisers below until
/// CoPlanung or Load overwrites them.
/// </summary>
public class Spielverhalten
{

    #region 0

    /// <summary>
    /// The default is normal (1); the setter below stores any value without a range check.
    /// </summary>
    private AuftretenEnum AuftretenEinstellung = AuftretenEnum.normal;
    public AuftretenEnum m_AuftretenEinstellung
    {
        get { return AuftretenEinstellung; }
        set { AuftretenEinstellung = value; }
    }
    /// <summary>
    /// Recomputed on every get from Sprache.Text; no text is cached, so the result always reflects
    /// the current field value.
    /// </summary>
    public string AuftrettenString
    { 
        get
        {
            // The preset matches the normal case, so a value such as 7 read from a save shows the
            // same text as normal.
            string Wert = Sprache.Text(260);
            switch (AuftretenEinstellung)
            {
                case AuftretenEnum.niedrig:
                    Wert = Sprache.Text(694);
                    break;
                case AuftretenEnum.normal:
                    Wert = Sprache.Text(260);
                    break;
                case AuftretenEnum.hoch:
                    // Only this branch lowercases its text, so the hoch label comes out in lower
                    // case whatever the casing of entry 102.
                    Wert = Sprache.Text(102).ToLower();
                    break;
                case AuftretenEnum.brutal:
                    Wert = Sprache.Text(695);
                    break;
            }
            return Wert;
        }
    }

    #endregion

    #region 1

    private haerteEnum haerteEinstellung = haerteEnum.normal;
    public haerteEnum m_HaerteEinstellung
    {
        get { return haerteEinstellung; }
        set { haerteEinstellung = value; }
    }
    public string haerteString
    {
        get
        {
            // Texts 559, 260, 261 and 705 are reused in the same order by einsatzStringkurz.
            string Wert = Sprache.Text(260);
            switch (haerteEinstellung)
            {
                case haerteEnum.niedrig:
                    Wert = Sprache.Text(559);
                    break;
                case haerteEnum.normal:
                    Wert = Sprache.Text(260);
                    break;
                case haerteEnum.hoch:
                    Wert = Sprache.Text(261);
                    break;
                case haerteEnum.brutal:
                    Wert = Sprache.Text(705);
                    break;
            }
            return Wert;
        }
    }

    #endregion

    #region 2

    private einsatzEnum einsatzEinstellung = einsatzEnum.normal;
    public einsatzEnum m_EinsatzEinstellung
    {
        get { return einsatzEinstellung; }
        set { einsatzEinstellung = value; }
    }
    public string einsatzString
    {
        get
        {
            // The preset equals the normal text, so unnamed values fall back to it as in the other
            // getters.
            string Wert = Sprache.Text(260);
            switch (einsatzEinstellung)
            {
                case einsatzEnum.schonen:
                    Wert = Sprache.Text(706);
                    break;
                case einsatzEnum.normal:
                    Wert = Sprache.Text(260);
                    break;
                case einsatzEnum.einsatz:
                    Wert = Sprache.Text(707);
                    break;
                case einsatzEnum.verausgaben:
                    Wert = Sprache.Text(708);
                    break;
            }
            return Wert;
        }
    }

    /// <summary>
    /// Same switch as einsatzString, but it returns the four texts that haerteString uses. Schonen
    /// shows haerte niedrig's text, einsatz shows hoch's, and verausgaben shows brutal's.
    /// </summary>
    public string einsatzStringkurz
    {
        get
        {
            string Wert = Sprache.Text(260);
            switch (einsatzEinstellung)
            {
                case einsatzEnum.schonen:
                    Wert = Sprache.Text(559);
                    break;
                case einsatzEnum.normal:
                    Wert = Sprache.Text(260);
                    break;
                case einsatzEnum.einsatz:
                    Wert = Sprache.Text(261);
                    break;
                case einsatzEnum.verausgaben:
                    Wert = Sprache.Text(705);
                    break;
            }
            return Wert;
        }
    }

    #endregion

    #region 3 

    /// <summary>
    /// The default is HarteFoulsFallen (1), and the preset text 709 in foulsString belongs to that
    /// same case.
    /// </summary>
    private foulsEnum foulsEinstellung = foulsEnum.HarteFoulsFallen;
    public foulsEnum m_FoulsEinstellung
    {
        get { return foulsEinstellung; }
        set { foulsEinstellung = value; }
    }
    public string foulsString
    {
        get
        {
            string Wert = Sprache.Text(709);
            switch (foulsEinstellung)
            {
                case foulsEnum.ImmerFallen:
                    Wert = Sprache.Text(710);
                    break;
                case foulsEnum.VorteilFallen:
                    Wert = Sprache.Text(711);
                    break;
                case foulsEnum.HarteFoulsFallen:
                    Wert = Sprache.Text(709);
                    break;
                case foulsEnum.immerWeiter:
                    Wert = Sprache.Text(712);
                    break;
            }
            return Wert;
        }
    }
    #endregion

    #region 4

    private schiriEnum schiriEinstellung = schiriEnum.normal;
    public schiriEnum m_SchiriEinstellung
    {
        get { return schiriEinstellung; }
        set { schiriEinstellung = value; }
    }
    public string SchiriString
    {
        get
        {
            // The preset 713 is the normal label, so an out-of-range value reads as normal.
            string Wert = Sprache.Text(713);
            switch (schiriEinstellung)
            {
                case schiriEnum.schweigsam:
                    Wert = Sprache.Text(714);
                    break;
                case schiriEnum.normal:
                    Wert = Sprache.Text(713);
                    break;
                case schiriEnum.gespraechig:
                    Wert = Sprache.Text(715);
                    break;
                case schiriEnum.streitlustig:
                    Wert = Sprache.Text(716);
                    break;
            }
            return Wert;
        }
    }
    #endregion

    #region 5

    private spielweiseEnum spielweiseEinstellung = spielweiseEnum.normal;
    public spielweiseEnum m_SpielweiseEinstellung
    {
        get { return spielweiseEinstellung; }
        set { spielweiseEinstellung = value; }
    }
    public string SpielweiseString
    {
        get
        {
            // The preset 717 is the opportunistisch text, not the normal one (719). An
            // out-of-range value therefore reads as opportunistisch, unlike most other getters,
            // where it reads as the default setting.
            string Wert = Sprache.Text(717);
            switch (spielweiseEinstellung)
            {
                case spielweiseEnum.Mannschaftsdienlich:
                    Wert = Sprache.Text(718);
                    break;
                case spielweiseEnum.normal:
                    Wert = Sprache.Text(719);
                    break;
                case spielweiseEnum.opportunistisch:
                    Wert = Sprache.Text(717);
                    break;
                case spielweiseEnum.Egoistisch:
                    Wert = Sprache.Text(720);
                    break;
            }
            return Wert;
        }
    }

    #endregion

    #region 6

    private abseitsEnum abseitsEinstellung = abseitsEnum.normal;
    public abseitsEnum m_AbseitsEinstellung
    {
        get { return abseitsEinstellung; }
        set { abseitsEinstellung = value; }
    }
    public string AbseitsString
    {
        get
        {
            string Wert = Sprache.Text(260);
            switch (abseitsEinstellung)
            {
                case abseitsEnum.vorsichtig:
                    Wert = Sprache.Text(721);
                    break;
                case abseitsEnum.normal:
                    Wert = Sprache.Text(260);
                    break;
                case abseitsEnum.riskant:
                    Wert = Sprache.Text(722);
                    break;
                case abseitsEnum.fallensteller:
                    Wert = Sprache.Text(723);
                    break;
            }
            return Wert;
        }
    }
    #endregion

    #region 7

    private zeitspielEnum zeitspielEinstellung = zeitspielEnum.normal;
    public zeitspielEnum m_ZeitspielEinstellung
    {
        get { return zeitspielEinstellung; }
        set { zeitspielEinstellung = value; }
    }
     
    public string ZeitspielString
    {
        get
        {
            // The text ids run out of enum order here: schlusslangsam (2) uses 727 and langsam (3)
            // uses 726.
            string Wert = Sprache.Text(724);
            switch (zeitspielEinstellung)
            {
                case zeitspielEnum.schnell:
                    Wert = Sprache.Text(725);
                    break;
                case zeitspielEnum.normal:
                    Wert = Sprache.Text(724);
                    break;
                case zeitspielEnum.schlusslangsam:
                    Wert = Sprache.Text(727);
                    break;
                case zeitspielEnum.langsam:
                    Wert = Sprache.Text(726);
                    break;
            }
            return Wert;
        }
    }
        #endregion

    #region 8

    /// <summary>
    /// The default neutral is 2 in ersatzbankEnum, not 1; the preset text 734 below is its label.
    /// </summary>
    private ersatzbankEnum ersatzbankEinstellung = ersatzbankEnum.neutral;
    public ersatzbankEnum m_ErsatzbankEinstellung
    {
        get { return ersatzbankEinstellung; }
        set { ersatzbankEinstellung = value; }
    }
    public string ErsatzbankString
    {
        get
        {
            string Wert = Sprache.Text(734);
            switch (ersatzbankEinstellung)
            {
                case ersatzbankEnum.eifrig:
                    Wert = Sprache.Text(736);
                    break;
                case ersatzbankEnum.gelassen:
                    Wert = Sprache.Text(735);
                    break;
                case ersatzbankEnum.neutral:
                    Wert = Sprache.Text(734);
                    break;
                case ersatzbankEnum.ungeduldig:
                    Wert = Sprache.Text(737);
                    break;
            }
            return Wert;
        }
    }
    #endregion

    #region 9

    private tribueneEnum tribueneEinstellung = tribueneEnum.neutral;
    public tribueneEnum m_TribueneEinstellung
    {
        get { return tribueneEinstellung; }
        set { tribueneEinstellung = value; }
    }
    public string TribuenenString
    {
        get
        {
            // Uses 734 as the neutral label, the same entry as ErsatzbankString's neutral case.
            string Wert = Sprache.Text(734);
            switch (tribueneEinstellung)
            {
                case tribueneEnum.eifrig:
                    Wert = Sprache.Text(739);
                    break;
                case tribueneEnum.musterschueler:
                    Wert = Sprache.Text(738);
                    break;
                case tribueneEnum.neutral:
                    Wert = Sprache.Text(734);
                    break;
                case tribueneEnum.ungeduldig:
                    Wert = Sprache.Text(740);
                    break;
            }
            return Wert;
        }
    }
    #endregion
    /// <summary>
    /// Overwrites all ten fields with fresh random values; the result does not depend on what the
    /// fields held before.
    /// </summary>
    public void CoPlanung()
    {
        // Each integer is cast straight to the enum number. If Next(min, max) excludes max, as
        // System.Random does, every field lands on 1 or 2: here normal or hoch, for foulsEnum
        // HarteFoulsFallen or VorteilFallen, for ersatzbankEnum gelassen or neutral; 0 and 3 are
        // then never drawn.
        AuftretenEinstellung = (AuftretenEnum)RandN.Randomizer.Next(1, 3);
        haerteEinstellung = (haerteEnum)RandN.Randomizer.Next(1, 3);
        einsatzEinstellung = (einsatzEnum)RandN.Randomizer.Next(1, 3);
        foulsEinstellung = (foulsEnum)RandN.Randomizer.Next(1, 3);
        schiriEinstellung = (schiriEnum)RandN.Randomizer.Next(1, 3);
        spielweiseEinstellung = (spielweiseEnum)RandN.Randomizer.Next(1, 3);
        abseitsEinstellung = (abseitsEnum)RandN.Randomizer.Next(1, 3);
        zeitspielEinstellung = (zeitspielEnum)RandN.Randomizer.Next(1, 3);
        ersatzbankEinstellung = (ersatzbankEnum)RandN.Randomizer.Next(1, 3);
        tribueneEinstellung = (tribueneEnum)RandN.Randomizer.Next(1, 3);
    }
    /// <summary>
    /// Writes the ten values positionally, without names, as enum numbers cast to uint. Load must
    /// read them back in exactly this order, so adding or reordering a field means changing both
    /// methods together.
    /// </summary>
    public void Save(int vers = 0)
    {
        LoadClass.SaveUInt((uint)AuftretenEinstellung);
        LoadClass.SaveUInt((uint)haerteEinstellung);
        LoadClass.SaveUInt((uint)einsatzEinstellung);
        LoadClass.SaveUInt((uint)foulsEinstellung);
        LoadClass.SaveUInt((uint)schiriEinstellung);
        LoadClass.SaveUInt((uint)spielweiseEinstellung);
        LoadClass.SaveUInt((uint)abseitsEinstellung);
        LoadClass.SaveUInt((uint)zeitspielEinstellung);
        LoadClass.SaveUInt((uint)ersatzbankEinstellung);
        LoadClass.SaveUInt((uint)tribueneEinstellung);
    }
    public void Load(int vers = 0)
    {
        // Each read is cast to the enum without a range check: a stored 5 stays 5, and the
        // matching string property then shows its preset text. The sequence of reads must mirror
        // Save field for field.
        AuftretenEinstellung = (AuftretenEnum)LoadClass.LadeUInt("AuftretenEinstellung");
        haerteEinstellung = (haerteEnum)LoadClass.LadeUInt("haerteEinstellung");
        einsatzEinstellung = (einsatzEnum)LoadClass.LadeUInt("einsatzEinstellung");
        foulsEinstellung = (foulsEnum)LoadClass.LadeUInt("foulsEinstellung");
        schiriEinstellung = (schiriEnum)LoadClass.LadeUInt("schiriEinstellung");
        spielweiseEinstellung = (spielweiseEnum)LoadClass.LadeUInt("spielweiseEinstellung");
        abseitsEinstellung = (abseitsEnum)LoadClass.LadeUInt("abseitsEinstellung");
        zeitspielEinstellung = (zeitspielEnum)LoadClass.LadeUInt("zeitspielEinstellung");
        ersatzbankEinstellung = (ersatzbankEnum)LoadClass.LadeUInt("ersatzbankEinstellung");
        tribueneEinstellung = (tribueneEnum)LoadClass.LadeUInt("tribueneEinstellung");
    }

    /// <summary>
    /// The numeric values of all the enums below are what Save writes and Load reads, and CoPlanung
    /// picks members by number. Renumbering or reordering members therefore changes the meaning of
    /// existing saves and of the random picks.
    /// </summary>
    public enum AuftretenEnum
    {
        niedrig = 0,
        normal = 1,
        hoch = 2,
        brutal = 3
    }

    public enum abseitsEnum
    {
        vorsichtig = 0,
        normal = 1,
        riskant = 2,
        fallensteller = 3
    }

    public enum einsatzEnum
    {
        schonen = 0,
        normal = 1,
        einsatz = 2,
        verausgaben = 3
    }

    /// <summary>
    /// Neutral sits at 2 here rather than 1, so both the field default and one of CoPlanung's two
    /// possible draws are neutral.
    /// </summary>
    public enum ersatzbankEnum
    {
        eifrig = 0,
        gelassen = 1,
        neutral = 2,
        ungeduldig = 3
    }

    /// <summary>
    /// Unlike the other enums, no member here is named normal; the field default is
    /// HarteFoulsFallen at 1.
    /// </summary>
    public enum foulsEnum
    {
        immerWeiter = 0,
        HarteFoulsFallen = 1,
        VorteilFallen = 2,
        ImmerFallen = 3
    }

    public enum haerteEnum
    {
        niedrig = 0,
        normal = 1,
        hoch = 2,
        brutal = 3
    }

    public enum schiriEnum
    {
        schweigsam = 0,
        normal = 1,
        gespraechig = 2,
        streitlustig = 3
    }

    public enum spielweiseEnum
    {
        Mannschaftsdienlich = 0,
        normal = 1,
        opportunistisch = 2,
        Egoistisch = 3
    }

    /// <summary>
    /// Mirrors ersatzbankEnum's layout, with neutral at 2 and used as the field default and preset
    /// text.
    /// </summary>
    public enum tribueneEnum
    {
        eifrig = 0,
        musterschueler = 1,
        neutral = 2,
        ungeduldig = 3
    }

    /// <summary>
    /// Members 2 and 3 are matched to texts 727 and 726 respectively in ZeitspielString, so the
    /// text order differs from the numeric order.
    /// </summary>
    public enum zeitspielEnum
    {
        schnell = 0,
        normal = 1,
        schlusslangsam = 2,
        langsam = 3
    }
}
