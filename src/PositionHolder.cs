/// <summary>
/// Loads three arrays of Unity Rects from layout CSV files in welt/Layout through
/// PosReader.readPositions and keeps them in static fields. LoadPositions and ReLoadPositions do
/// the same work: each reloads all three files and replaces the array references.
/// </summary>
public class PositionHolder
{
    public static void LoadPositions()
    {
        PositionHolder.LoadPositons(0);
        PositionHolder.LoadPositons(1);
        PositionHolder.LoadPositons(2);
    }

    public static void ReLoadPositions()
    {
        PositionHolder.LoadPositons(0);
        PositionHolder.LoadPositons(1);
        PositionHolder.LoadPositons(2);
    }

    /// <summary>
    /// 0 loads NationalDialog.csv, 1 loads VereinDialog.csv and 2 loads AufstellungenDialog.csv;
    /// any other number does nothing.
    /// </summary>
    public static void LoadPositons(int welcher)
    {
        if (welcher != 0)
        {
            if (welcher != 1)
            {
                if (welcher == 2)
                {
                    PositionHolder.AufstellungPositions = PosReader.readPositions(UnityEngine.Application.dataPath + "/../welt/Layout/AufstellungenDialog.csv");
                }
            }
            else
            {
                PositionHolder.VereinDialogPos = PosReader.readPositions(UnityEngine.Application.dataPath + "/../welt/Layout/VereinDialog.csv");
            }
        }
        else
        {
            PositionHolder.NationalDialogPos = PosReader.readPositions(UnityEngine.Application.dataPath + "/../welt/Layout/NationalDialog.csv");
        }
    }

    /// <summary>
    /// Holds 50 zero-sized Rects until LoadPositons assigns the array that PosReader returns.
    /// </summary>
    public static UnityEngine.Rect[] NationalDialogPos = new UnityEngine.Rect[50];

    public static UnityEngine.Rect[] VereinDialogPos = new UnityEngine.Rect[50];

    public static UnityEngine.Rect[] AufstellungPositions = new UnityEngine.Rect[50];
}
