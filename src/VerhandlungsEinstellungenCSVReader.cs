/*
 * Holds negotiation percentages as static ints with built-in defaults, and overwrites them from
 * four CSV files when readEinstellungsCSV runs. Each file is split by the inherited readCSV into
 * rows of fields, and only field 1 of fixed row numbers is used, so a value's meaning comes from
 * its row position. Three files give the stur, normal and spendabel counter-offer percentages, and
 * the fourth gives the Sponsor and Verein Spielraum values.
 */
using UnityEngine;

public class VerhandlungsEinstellungenCSVReader : CSVReader
{
    public static int gegenangebotProzentBesserWunschVerschlStur = 20;
    public static int gegenangebotProzentBesserWunschVerschlNormal = 50;
    public static int gegenangebotProzentBesserWunschVerschlSpendabel = 70;
    public static int gegenangebotProzentSchlechterWunschVerbessStur = 40;
    public static int gegenangebotProzentSchlechterWunschVerbessNormal = 70;
    public static int gegenangebotProzentSchlechterWunschVerbessSpendabel = 90;
    public static int gegenangebotProzentSchlechterWunschVerschleStur = 10;
    public static int gegenangebotProzentSchlechterWunschVerschleNormal = 30;
    public static int gegenangebotProzentSchlechterWunschVerschleSpendabel = 50;
    /// <summary>
    /// No reader in this class assigns these, so they keep their defaults unless they are set
    /// elsewhere.
    /// </summary>
    public static int ablehnungsProzentStur = 80;
    public static int ablehnungsProzentNormal = 70;
    public static int ablehnungsProzentSpendabel = 50;
    /// <summary>
    /// These keep their defaults until readBeraterAutoPrioritaeten runs.
    /// </summary>
    public static int garantieSummeSpielraumSponsor = 50;
    public static int terminzeitSpielraumSponsor = 20;
    public static int handgeldSpielraumSponsor = 10;
    public static int laufzeitSpielraumSponsor = 20;
    public static int gueltigkeitSpielraumSponsor = 10;
    public static int reichweiteSpielraumSponsor = 10;
    public static int laufzeitSpielraumVerein = 20;
    public static int terminzeitSpielraumVerein = 20;
    public static int garantieSummeSpielraumVerein = 50;
    public static int handgeldSpielraumVerein = 10;
    public static int gueltigkeitSpielraumVerein = 10;
    public static int spielPraemieSpielraumVerein = 50;
    public static int punktPraemieSpielraumVerein = 10;
    public static int torPraemieSpielraumVerein = 10;
    public static int kontPokalPraemieSpielraumVerein = 10;
    public static int meisterPraemieSpielraumVerein = 10;
    public static int pokalsiegPraemieSpielraumVerein = 10;
    public static int sonstigeTitelPraemieSpielraumVerein = 10;
    public static int automatischVerlaengerungSpielraumVerein = 10;
    public static int verlaengerungsOptionSpielraumVerein = 10;
    public static int freigabeSpielraumVerein = 10;

    /// <summary>
    /// The files are read in this order. A parse or index error propagates out, leaving the values
    /// already read replaced and the later ones unchanged.
    /// </summary>
    public static void readEinstellungsCSV()
    {
        readSturEinstellungCSV();
        readNormalEinstellungCSV();
        readSpendabelEinstellungCSV();
        readBeraterAutoPrioritaeten();
    }

    static void readSturEinstellungCSV()
    {
        // The result is indexed directly, so the file needs at least three rows with two fields
        // each, and each value must be a plain integer for int.Parse.
        string[][] zeilen = readCSV(Application.dataPath + "/../welt/Config/Verhandlungen/" + "VerhandlungsEinstellung/stur.csv");
        // Row 1 fills the SchlechterWunschVerschle value and row 2 the Verbess value, the reverse
        // of the field declaration order.
        gegenangebotProzentBesserWunschVerschlStur = int.Parse(zeilen[0][1]);
        gegenangebotProzentSchlechterWunschVerschleStur = int.Parse(zeilen[1][1]);
        gegenangebotProzentSchlechterWunschVerbessStur = int.Parse(zeilen[2][1]);
    }

    static void readNormalEinstellungCSV()
    {
        string[][] zeilen = readCSV(Application.dataPath + "/../welt/Config/Verhandlungen/" + "VerhandlungsEinstellung/normal.csv");
        // Same row layout as the stur file.
        gegenangebotProzentBesserWunschVerschlNormal = int.Parse(zeilen[0][1]);
        gegenangebotProzentSchlechterWunschVerschleNormal = int.Parse(zeilen[1][1]);
        gegenangebotProzentSchlechterWunschVerbessNormal = int.Parse(zeilen[2][1]);
    }

    static void readSpendabelEinstellungCSV()
    {
        string[][] zeilen = readCSV(Application.dataPath + "/../welt/Config/Verhandlungen/" + "VerhandlungsEinstellung/spendabel.csv");
        gegenangebotProzentBesserWunschVerschlSpendabel = int.Parse(zeilen[0][1]);
        gegenangebotProzentSchlechterWunschVerschleSpendabel = int.Parse(zeilen[1][1]);
        gegenangebotProzentSchlechterWunschVerbessSpendabel = int.Parse(zeilen[2][1]);
    }

    static void readBeraterAutoPrioritaeten()
    {
        string[][] zeilen = readCSV(Application.dataPath + "/../welt/Config/Verhandlungen/" + "VerhandlungsEinstellung/autoverhandlungPrio.csv");
        // Rows 0 to 5 hold the sponsor values, and rows 6 to 24 hold the club values.
        garantieSummeSpielraumSponsor = int.Parse(zeilen[0][1]);
        terminzeitSpielraumSponsor = int.Parse(zeilen[1][1]);
        handgeldSpielraumSponsor = int.Parse(zeilen[2][1]);
        laufzeitSpielraumSponsor = int.Parse(zeilen[3][1]);
        gueltigkeitSpielraumSponsor = int.Parse(zeilen[4][1]);
        reichweiteSpielraumSponsor = int.Parse(zeilen[5][1]);
        //verein
        laufzeitSpielraumVerein = int.Parse(zeilen[6][1]);
        terminzeitSpielraumVerein = int.Parse(zeilen[7][1]);
        garantieSummeSpielraumVerein = int.Parse(zeilen[8][1]);
        handgeldSpielraumVerein = int.Parse(zeilen[9][1]);
        gueltigkeitSpielraumVerein = int.Parse(zeilen[10][1]);
        // Rows 11, 12, 15 and 17 are skipped, but the file still needs at least 25 rows because
        // row 24 is read.
        spielPraemieSpielraumVerein = int.Parse(zeilen[13][1]);
        punktPraemieSpielraumVerein = int.Parse(zeilen[14][1]);
        torPraemieSpielraumVerein = int.Parse(zeilen[16][1]);
        kontPokalPraemieSpielraumVerein = int.Parse(zeilen[18][1]);
        meisterPraemieSpielraumVerein = int.Parse(zeilen[19][1]);
        pokalsiegPraemieSpielraumVerein = int.Parse(zeilen[20][1]);
        sonstigeTitelPraemieSpielraumVerein = int.Parse(zeilen[21][1]);
        automatischVerlaengerungSpielraumVerein = int.Parse(zeilen[22][1]);
        verlaengerungsOptionSpielraumVerein = int.Parse(zeilen[23][1]);
        freigabeSpielraumVerein = int.Parse(zeilen[24][1]);
    }
}
