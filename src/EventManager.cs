using UnityEngine;

public class EventManager : MonoBehaviour
{
    public delegate void RePaintDel();

    public static int Value;
   

    public static event RePaintDel RePaint;        
    public static event RePaintDel Reset;
    public static event RePaintDel ReStart;     //Temporäre Auslagerung, bis Start() erneut angesprochen wird
    public static event RePaintDel RePaintEbene;
    public static event RePaintDel RePaintValue;



    /// <summary>
    /// Each case invokes its event directly, so a number whose event has no subscribers throws a
    /// NullReferenceException; a number outside 0 to 4 does nothing.
    /// </summary>
    public static void CallEvent(int welches)
    {
        switch (welches) {

            case 0: RePaint();
                break;

            case 1: Reset();
                break;

            case 2:
                    // Listeners to this event are presumably meant to read the static Value, which
                    // callers set before making this call.
                    RePaintValue();
                break;

            case 3: ReStart();
                break;

            case 4: RePaintEbene();     // Umschalten der SchweizModus / Österreich / ...
                break;
        }
        

    }

}
