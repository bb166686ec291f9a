/*
 * Holds screen rectangles for twelve Enums.Aufstellung formations, kept separately for the Heim
 * and Gast sides, again for a Zeitung variant of each, and a bench (Ersatzbank) table per side,
 * all in static arrays. LoadPositions or ReLoadPositions fills every table from CSV files through
 * PosReader.readPositions. The Get methods then choose a table by side, variant and formation, and
 * index it by the slot number welcher. Nothing links loading to the Get methods, so callers must
 * load first; until then every table holds all-zero rectangles.
 */
using UnityEngine;

/// <summary>
/// All data and lookups are static; the component instance only lets Start keep its game object
/// alive across scene loads.
/// </summary>
public class AufstellungsReader : MonoBehaviour
{ 

    /// <summary>
    /// Heim formation tables, one for each case in GetHeimPos. Each starts as 11 all-zero
    /// rectangles (slots 0 to 10) and is replaced whole by the array PosReader returns, so its
    /// length after loading is whatever that array holds.
    /// </summary>
    static Rect[] heimDreiVierDreiZentral = new Rect[11];
    static Rect[] heimDreiVierDreiHaengend = new Rect[11];
    static Rect[] heimDreiFuenfZweiZentral = new Rect[11];
    static Rect[] heimDreiFuenfZweiHaengend = new Rect[11];
    static Rect[] heimDreiFuenfZweiFluegel = new Rect[11];
    static Rect[] heimFuenfVierEinsZentral = new Rect[11];
    static Rect[] heimFuenfVierEinsHaengend = new Rect[11];
    static Rect[] heimVierDreiDreiHaengend = new Rect[11];
    static Rect[] heimVierDreiDreiZentral = new Rect[11];
    static Rect[] heimVierVierZweiHaengend = new Rect[11];
    static Rect[] heimVierVierZweiZentral = new Rect[11];
    static Rect[] heimVierVierZweiFluegel = new Rect[11];
    /// <summary>
    /// The same formations for the Zeitung variant, read from the AufstellungenZeitung folder and
    /// returned only by GetHeimPosZeitung.
    /// </summary>
    static Rect[] heimDreiVierDreiZentralZeitung = new Rect[11];
    static Rect[] heimDreiVierDreiHaengendZeitung = new Rect[11];
    static Rect[] heimDreiFuenfZweiZentralZeitung = new Rect[11];
    static Rect[] heimDreiFuenfZweiHaengendZeitung = new Rect[11];
    static Rect[] heimDreiFuenfZweiFluegelZeitung = new Rect[11];
    static Rect[] heimFuenfVierEinsZentralZeitung = new Rect[11];
    static Rect[] heimFuenfVierEinsHaengendZeitung = new Rect[11];
    static Rect[] heimVierDreiDreiHaengendZeitung = new Rect[11];
    static Rect[] heimVierDreiDreiZentralZeitung = new Rect[11];
    static Rect[] heimVierVierZweiHaengendZeitung = new Rect[11];
    static Rect[] heimVierVierZweiZentralZeitung = new Rect[11];
    static Rect[] heimVierVierZweiFluegelZeitung = new Rect[11];
    /// <summary>
    /// Heim bench slots, 24 entries until loaded; it is read from the same Ersatzbank.csv path as
    /// the gast bench table.
    /// </summary>
    static Rect[] heimErsatzbankPositions = new Rect[24];

    /// <summary>
    /// Gast mirror of the heim tables, read from the Gast subfolders and returned by GetGastPos and
    /// GetGastPosZeitung.
    /// </summary>
    static Rect[] gastDreiVierDreiZentral = new Rect[11];
    static Rect[] gastDreiVierDreiHaengend = new Rect[11];
    static Rect[] gastDreiFuenfZweiZentral = new Rect[11];
    static Rect[] gastDreiFuenfZweiHaengend = new Rect[11];
    static Rect[] gastDreiFuenfZweiFluegel = new Rect[11];
    static Rect[] gastFuenfVierEinsZentral = new Rect[11];
    static Rect[] gastFuenfVierEinsHaengend = new Rect[11];
    static Rect[] gastVierDreiDreiHaengend = new Rect[11];
    static Rect[] gastVierDreiDreiZentral = new Rect[11];
    static Rect[] gastVierVierZweiHaengend = new Rect[11];
    static Rect[] gastVierVierZweiZentral = new Rect[11];
    static Rect[] gastVierVierZweiFluegel = new Rect[11];
    static Rect[] gastDreiVierDreiZentralZeitung = new Rect[11];
    static Rect[] gastDreiVierDreiHaengendZeitung = new Rect[11];
    static Rect[] gastDreiFuenfZweiZentralZeitung = new Rect[11];
    static Rect[] gastDreiFuenfZweiHaengendZeitung = new Rect[11];
    static Rect[] gastDreiFuenfZweiFluegelZeitung = new Rect[11];
    static Rect[] gastFuenfVierEinsZentralZeitung = new Rect[11];
    static Rect[] gastFuenfVierEinsHaengendZeitung = new Rect[11];
    static Rect[] gastVierDreiDreiHaengendZeitung = new Rect[11];
    static Rect[] gastVierDreiDreiZentralZeitung = new Rect[11];
    static Rect[] gastVierVierZweiHaengendZeitung = new Rect[11];
    static Rect[] gastVierVierZweiZentralZeitung = new Rect[11];
    static Rect[] gastVierVierZweiFluegelZeitung = new Rect[11];
    /// <summary>
    /// Gast bench slots, 24 entries until loaded, read from the same path as
    /// heimErsatzbankPositions.
    /// </summary>
    static Rect[] gastErsatzbankPositions = new Rect[24];


    /// <summary>
    /// Only makes the object survive scene changes; it loads no positions, so LoadPositions still
    /// has to be called.
    /// </summary>
    private void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Loads all heim tables, then all gast tables; a repeat call reads every file again and
    /// replaces every table, so edited CSVs take effect on the next call.
    /// </summary>
    public static void LoadPositions()
    {
        LoadHeimPositions();
        LoadGastPositions();
    }

    /// <summary>
    /// Runs exactly the same two loads as LoadPositions.
    /// </summary>
    public static void ReLoadPositions()
    {
       
        LoadHeimPositions();
        LoadGastPositions();
    }

    /// <summary>
    /// Every path is Application.dataPath + "/../welt/...", which points to a welt folder in the
    /// parent of the data folder. The normal layouts come from Aufstellungen/Heim and the Zeitung
    /// layouts from AufstellungenZeitung/Heim, with one file per formation named after its enum
    /// member.
    /// </summary>
    static void LoadHeimPositions()
    {
        // The bench file sits directly under Aufstellungen, not under Heim, and LoadGastPositions
        // reads the same path.
        heimErsatzbankPositions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Ersatzbank.csv");
        heimDreiVierDreiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/DreiVierDreiZentral.csv");
        heimDreiVierDreiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/DreiVierDreiHaengend.csv");
        heimDreiFuenfZweiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/DreiFuenfZweiZentral.csv");
        heimDreiFuenfZweiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/DreiFuenfZweiHaengend.csv");
        heimDreiFuenfZweiFluegel = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/DreiFuenfZweiFluegel.csv");
        heimFuenfVierEinsZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/FuenfVierEinsZentral.csv");
        heimFuenfVierEinsHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/FuenfVierEinsHaengend.csv");
        heimVierDreiDreiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/VierDreiDreiHaengend.csv");
        heimVierDreiDreiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/VierDreiDreiZentral.csv");
        heimVierVierZweiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/VierVierZweiHaengend.csv");
        heimVierVierZweiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/VierVierZweiZentral.csv");
        heimVierVierZweiFluegel = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Heim/VierVierZweiFluegel.csv");

        // Zeitung set: the same file names as above in a different parent folder, so editing one
        // set leaves the other unchanged.
        heimDreiVierDreiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/DreiVierDreiZentral.csv");
        heimDreiVierDreiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/DreiVierDreiHaengend.csv");
        heimDreiFuenfZweiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/DreiFuenfZweiZentral.csv");
        heimDreiFuenfZweiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/DreiFuenfZweiHaengend.csv");
        heimDreiFuenfZweiFluegelZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/DreiFuenfZweiFluegel.csv");
        heimFuenfVierEinsZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/FuenfVierEinsZentral.csv");
        heimFuenfVierEinsHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/FuenfVierEinsHaengend.csv");
        heimVierDreiDreiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/VierDreiDreiHaengend.csv");
        heimVierDreiDreiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/VierDreiDreiZentral.csv");
        heimVierVierZweiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/VierVierZweiHaengend.csv");
        heimVierVierZweiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/VierVierZweiZentral.csv");
        heimVierVierZweiFluegelZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Heim/VierVierZweiFluegel.csv");
    }

    /// <summary>
    /// Copies the rectangle for slot welcher out of the heim table for the chosen formation.
    /// Example: GetHeimPos(Enums.Aufstellung.VierVierZweiZentral, 3) returns
    /// heimVierVierZweiZentral[3]. welcher is not range-checked, so a negative value or one at or
    /// past the table length throws IndexOutOfRangeException.
    /// </summary>
    public static Rect GetHeimPos(Enums.Aufstellung wahlAufstellung, int welcher)
    {
        // Result for any Enums.Aufstellung value that has no case below: a zero-size rectangle at
        // the origin, returned without an error.
        Rect ret = new Rect(0f,0f,0f,0f);
        // Each case maps an enum member to the field of the same name. Adding a formation needs a
        // field, a load line and a case here and in the other three formation getters.
        switch (wahlAufstellung)
        {
            case Enums.Aufstellung.DreiVierDreiZentral:
                ret = heimDreiVierDreiZentral[welcher];
                break;
            case Enums.Aufstellung.DreiVierDreiHaengend:
                ret = heimDreiVierDreiHaengend[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiZentral:
                ret = heimDreiFuenfZweiZentral[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiHaengend:
                ret = heimDreiFuenfZweiHaengend[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiFluegel:
                ret = heimDreiFuenfZweiFluegel[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsZentral:
                ret = heimFuenfVierEinsZentral[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsHaengend:
                ret = heimFuenfVierEinsHaengend[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiHaengend:
                ret = heimVierDreiDreiHaengend[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiZentral:
                ret = heimVierDreiDreiZentral[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiHaengend:
                ret = heimVierVierZweiHaengend[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiZentral:
                ret = heimVierVierZweiZentral[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiFluegel:
                ret = heimVierVierZweiFluegel[welcher];
                break;
        }
        return ret;
    }

    /// <summary>
    /// Indexes the heim bench table directly. welcher must lie inside the loaded table (0 to 23
    /// before loading), otherwise IndexOutOfRangeException is thrown.
    /// </summary>
    public static Rect GetHeimErsatzPos(int welcher)
    {
        return heimErsatzbankPositions[welcher];
    }

    /// <summary>
    /// Same selection as GetHeimPos but over the Zeitung tables; unmatched formations again give
    /// the zero rectangle, and welcher is not range-checked.
    /// </summary>
    public static Rect GetHeimPosZeitung(Enums.Aufstellung wahlAufstellung, int welcher)
    {
        Rect ret = new Rect(0f, 0f, 0f, 0f);
        switch (wahlAufstellung)
        {
            case Enums.Aufstellung.DreiVierDreiZentral:
                ret = heimDreiVierDreiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiVierDreiHaengend:
                ret = heimDreiVierDreiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiZentral:
                ret = heimDreiFuenfZweiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiHaengend:
                ret = heimDreiFuenfZweiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiFluegel:
                ret = heimDreiFuenfZweiFluegelZeitung[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsZentral:
                ret = heimFuenfVierEinsZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsHaengend:
                ret = heimFuenfVierEinsHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiHaengend:
                ret = heimVierDreiDreiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiZentral:
                ret = heimVierDreiDreiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiHaengend:
                ret = heimVierVierZweiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiZentral:
                ret = heimVierVierZweiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiFluegel:
                ret = heimVierVierZweiFluegelZeitung[welcher];
                break;
        }
        return ret;
    }

    /// <summary>
    /// Gast counterpart of LoadHeimPositions, with Gast in place of Heim in each formation path;
    /// the bench path is unchanged.
    /// </summary>
    static void LoadGastPositions()
    {
        // Same path as the heim bench load, so both bench tables are read from one file.
        gastErsatzbankPositions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Ersatzbank.csv");
        gastDreiVierDreiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/DreiVierDreiZentral.csv");
        gastDreiVierDreiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/DreiVierDreiHaengend.csv");
        gastDreiFuenfZweiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/DreiFuenfZweiZentral.csv");
        gastDreiFuenfZweiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/DreiFuenfZweiHaengend.csv");
        gastDreiFuenfZweiFluegel = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/DreiFuenfZweiFluegel.csv");
        gastFuenfVierEinsZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/FuenfVierEinsZentral.csv");
        gastFuenfVierEinsHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/FuenfVierEinsHaengend.csv");
        gastVierDreiDreiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/VierDreiDreiHaengend.csv");
        gastVierDreiDreiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/VierDreiDreiZentral.csv");
        gastVierVierZweiHaengend = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/VierVierZweiHaengend.csv");
        gastVierVierZweiZentral = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/VierVierZweiZentral.csv");
        gastVierVierZweiFluegel = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Aufstellungen/Gast/VierVierZweiFluegel.csv");

        gastDreiVierDreiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/DreiVierDreiZentral.csv");
        gastDreiVierDreiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/DreiVierDreiHaengend.csv");
        gastDreiFuenfZweiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/DreiFuenfZweiZentral.csv");
        gastDreiFuenfZweiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/DreiFuenfZweiHaengend.csv");
        gastDreiFuenfZweiFluegelZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/DreiFuenfZweiFluegel.csv");
        gastFuenfVierEinsZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/FuenfVierEinsZentral.csv");
        gastFuenfVierEinsHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/FuenfVierEinsHaengend.csv");
        gastVierDreiDreiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/VierDreiDreiHaengend.csv");
        gastVierDreiDreiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/VierDreiDreiZentral.csv");
        gastVierVierZweiHaengendZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/VierVierZweiHaengend.csv");
        gastVierVierZweiZentralZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/VierVierZweiZentral.csv");
        gastVierVierZweiFluegelZeitung = PosReader.readPositions(Application.dataPath + "/../welt/Layout/AufstellungenZeitung/Gast/VierVierZweiFluegel.csv");
    }

    /// <summary>
    /// Gast counterpart of GetHeimPos, with the same case list, the same zero-rectangle default and
    /// no bounds check on welcher.
    /// </summary>
    public static Rect GetGastPos(Enums.Aufstellung wahlAufstellung, int welcher)
    {
        Rect ret = new Rect(0f, 0f, 0f, 0f);
        switch (wahlAufstellung)
        {
            case Enums.Aufstellung.DreiVierDreiZentral:
                ret = gastDreiVierDreiZentral[welcher];
                break;
            case Enums.Aufstellung.DreiVierDreiHaengend:
                ret = gastDreiVierDreiHaengend[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiZentral:
                ret = gastDreiFuenfZweiZentral[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiHaengend:
                ret = gastDreiFuenfZweiHaengend[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiFluegel:
                ret = gastDreiFuenfZweiFluegel[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsZentral:
                ret = gastFuenfVierEinsZentral[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsHaengend:
                ret = gastFuenfVierEinsHaengend[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiHaengend:
                ret = gastVierDreiDreiHaengend[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiZentral:
                ret = gastVierDreiDreiZentral[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiHaengend:
                ret = gastVierVierZweiHaengend[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiZentral:
                ret = gastVierVierZweiZentral[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiFluegel:
                ret = gastVierVierZweiFluegel[welcher];
                break;
        }
        return ret;
    }

    /// <summary>
    /// Indexes the gast bench table and throws for welcher outside its loaded range.
    /// </summary>
    public static Rect GetGastErsatzPos(int welcher)
    {
        return gastErsatzbankPositions[welcher];
    }

    /// <summary>
    /// Gast Zeitung lookup that mirrors GetHeimPosZeitung: an unmatched formation gives the zero
    /// rectangle, and an out-of-range welcher throws.
    /// </summary>
    public static Rect GetGastPosZeitung(Enums.Aufstellung wahlAufstellung, int welcher)
    {
        Rect ret = new Rect(0f, 0f, 0f, 0f);
        switch (wahlAufstellung)
        {
            case Enums.Aufstellung.DreiVierDreiZentral:
                ret = gastDreiVierDreiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiVierDreiHaengend:
                ret = gastDreiVierDreiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiZentral:
                ret = gastDreiFuenfZweiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiHaengend:
                ret = gastDreiFuenfZweiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.DreiFuenfZweiFluegel:
                ret = gastDreiFuenfZweiFluegelZeitung[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsZentral:
                ret = gastFuenfVierEinsZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.FuenfVierEinsHaengend:
                ret = gastFuenfVierEinsHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiHaengend:
                ret = gastVierDreiDreiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.VierDreiDreiZentral:
                ret = gastVierDreiDreiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiHaengend:
                ret = gastVierVierZweiHaengendZeitung[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiZentral:
                ret = gastVierVierZweiZentralZeitung[welcher];
                break;
            case Enums.Aufstellung.VierVierZweiFluegel:
                ret = gastVierVierZweiFluegelZeitung[welcher];
                break;
        }
        return ret;
    }
}
