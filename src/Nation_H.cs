/// <summary>
/// Static helpers and word tables for nations. IstNutzerNation checks a nation against both nation
/// IDs of every participating user's player, and GetNationnr finds a nation's index within its
/// continent. The syllable and first-name arrays feed NationNamen.GetZusName, which builds first
/// names and three-syllable surnames from them.
/// </summary>
public class Nation_H
{
    /// <summary>
    /// Loops over the first Game.MitspielerAnzahl entries of Game.nutzer; a match on either
    /// m_NationID[0] or m_NationID[1] counts, so a user's second nationality also makes that nation
    /// a user nation.
    /// </summary>
    public static bool IstNutzerNation(Nation pNation)
    {
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            if (pNation.m_LandID == Game.nutzer[i].m_NutzerSpieler.m_NationID[0])
            {
                return true;
            }

            if (pNation.m_LandID == Game.nutzer[i].m_NutzerSpieler.m_NationID[1])
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Compares the entries of pKontinent.m_Nationen with == and returns the first matching index;
    /// a nation that is not in the list also yields 0, the same as the first entry, so 0 alone does
    /// not show a match.
    /// </summary>
    public static int GetNationnr(Nation pNation)
    {
        for (int i = 0; i < pNation.pKontinent.m_Nationen.Count; i++)
        {
            if (pNation.pKontinent.m_Nationen[i] == pNation)
            {
                return i;
            }
        }
        return 0;
    }
    //Liste mit Vornamen ohne Aussprache
    public static string[] s_typVornamen = new string[] {"Faruk","Fernand","Filip", "Franklin", "Fredrik",
        "Aaron", "Alex", "Arno", "Bastian", "Bruno", "Carel", "Carlos", "Dan",
        "David", "Dennis", "Dominik", "Eduard", "Eric", "Eugen", "Emil", "Gabriel", "Georg",
        "Golo", "Gregor", "Henrik", "Henry", "Ibrahim", "Ivan", "Jakob", "Jens", "Josef", "Julio",
        "Karsten", "Kolja", "Lars", "Leon", "Lorenzo", "Louis", "Manuel", "Marcus", "Mertin",
        "Ned", "Niels", "Olaf", "Oleg", "Omar", "Paolo", "Patrick", "Paul", "Petar", "Peter", "Radek",
        "Rick", "Robert", "Roman", "Sascha", "Samuel", "Sebastian", "Sergio", "Silvan", "Simon", "Stanko",
        "Stanislav", "Stefan", "Thomas", "Tobias", "Valentino", "Victor", "Zoltan",
        "Christian","Feng","Zhong","Ma","Yan","Lee","Kai","Anan","Xiang","Fan", "Yuan", "Qian","Jang", "Shan", "Ming",
        "Giang", "Han", "Jan", "Tao","Nam","Gusto", "Bettina", "Clarissa", "Vanessa", "Betty", "Sabrina", "Roberta", "Simone", "Joan", "Lisa", "Cathrin",
        "Olga", "Maria", "Stefanie", "Annette", "Clara", "Erika", "Sarah", "Barbara",
        "Jessica", "Dana", "Lara", "Sabine", "Ulla", "Frederieke", "Henrike", "Oda", "Ingrid", "Nina",
        "Johanna", "Petra", "Anna", "Julia", "Olivia", "Cordula", "Cornelia", "Nadine",
        "Claudia", "Louisa", "Manuela", "Theresa", "Mareike", "Laura", "Daniela", "Agata", "Ariane", "Carla",
        "Paula", "Patricia", "Irene", "Kassandra", "Ricarda", "Melanie", "Milla",
        "Adriane", "Romana", "Ulrike", "Michaela", "Diane", "Tiara", "Silvana",
        "Maja", "Farah", "Christina", "Pia", "Jada", "Juanita", "Valentina",
        "Victoria", "Martha", "Lydia", "Christa", "Tanja", "Jana", "Dina",
        "Geraldine", "Katja", "Anne", "Fiona", "Carmen", "Elisa", "Irina", "Angelique", "Shania", "Hannah","Kiara","Tertia","Mira",
        "Saskia", "Helena","Gabriele"};
    //Neuer Nachname wird durch zufällige Silbe zusammengesetzt
    public static string[] s_NNSilbenS = new string[] { "Ba", "Me", "Da", "McA", "Chi", "Cha", "To", "Al", "Ge", "He", "El", "Fo", "Ni", "Me", "Ja", "Kra", "Dre", "La", "Di", "Pu", "Ro", "Ra", "Gre", "Plo", "Za", "Davo", "Bo", "Sa", "Se", "Si" };
    /// <summary>
    /// Like s_NNSilbenS and s_NNSilbenE, this array holds exactly 30 entries, matching the Range(0,
    /// 30) draws in GetZusName, so an entry added to any of the three is not drawn until that bound
    /// changes too; "po" appears twice and is drawn twice as often.
    /// </summary>
    public static string[] s_NNSilben1 = new string[] { "de", "ba", "he", "ge", "di", "ma", "na", "ke", "po", "me", "temo", "vari", "demo", "sa", "ka", "chi", "kro", "se", "bi", "to", "ho", "fe", "ra", "po", "du", "ni", "no", "za", "pla", "tru" };
    public static string[] s_NNSilbenE = new string[] { "novic", "sic", "mon", "man", "mov", "muv",
    "sta", "han", "wan", "ncic", "mar", "men", "ti", "st", "nk",
    "sto", "uan", "den", "stri", "mos","lska","stan","non","tom","tan","vic","n","t","sont","da" };

    /// <summary>
    /// Holds 20 club name prefixes.
    /// </summary>
    public static string[] s_VereinsPrfx = new string[] { "HC", "Uni", "Sporting", "SC", "Team", "HT", "Club", "College", "HS", "HSC", "TSV", "EPS", "PSV", "TSG", "HTV", "HSV", "VfL", "1.FC", "Borussia", "FC" };
}
