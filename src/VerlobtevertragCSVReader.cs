/*
 * Loads one of four demand profiles for the Verlobte from CSV into static ints, choosing one
 * through Helpers.Randomizer when no index is passed. Field 1 of rows 0 to 6 fills the seven
 * values in declaration order.
 */
using UnityEngine;


public class VerlobtevertragCSVReader : CSVReader

{
    public static int anspruchVerlobte = 0;
    public static int verlobteMinUnterhalt = 25;
    public static int verlobteMaxUnterhalt = 30;
    public static int verlobteMinAusgleich = 25;
    public static int verlobteMaxAusgleich = 30;
    public static int verlobteMinUnterstuetzung = 1;
    public static int verlobteMaxUnterstuetzung = 3;

    public static void readVerlobteCSV(int welche = -1)
    {
        if(welche == -1)
            welche = Helpers.Randomizer.Next(0, 4);

        string ordner = Application.dataPath + "/../welt/Config/Verhandlungen/" +"Verlobte/";
        // Read up front so that an index matching no case, such as 7, still falls back to
        // anspruchslos.csv. Index 0 reads the same file a second time.
        string[][] tabelle = readCSV(ordner+"anspruchslos.csv");
        switch(welche)
        {
            case 0:
                tabelle = readCSV(ordner + "anspruchslos.csv");
                break;
            case 1:
                tabelle = readCSV(ordner + "normal.csv");
                break;
            case 2:
                tabelle = readCSV(ordner + "anspruchsvoll.csv");
                break;
            case 3:
                tabelle = readCSV(ordner + "sehrAnspruchsvoll.csv");
                break;
        }
        // The chosen file needs at least seven rows of two fields, or indexing fails before all
        // the values are set.
        anspruchVerlobte = int.Parse(tabelle[0][1]);
        verlobteMinUnterhalt = int.Parse(tabelle[1][1]);
        verlobteMaxUnterhalt = int.Parse(tabelle[2][1]);
        verlobteMinAusgleich = int.Parse(tabelle[3][1]);
        verlobteMaxAusgleich = int.Parse(tabelle[4][1]);
        verlobteMinUnterstuetzung = int.Parse(tabelle[5][1]);
        verlobteMaxUnterstuetzung = int.Parse(tabelle[6][1]);
    }

    
}
