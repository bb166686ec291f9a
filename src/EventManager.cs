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

    // Names that callers give the event numbers of CallEvent: 0 RePaint, 2 RePaintValue, 3 ReStart.
    public enum Event { beendeMenue = 0, NationalDialog_Eigene_EndeButton_Click = 0 }
    public enum HintergrundEventTypes { Back = 0 }
    public enum EventTypen { Weiter = 0 }
    public enum WeltzeitEvents { Start = 2, StartWeiter = 3 }

    public static void CallEvent(System.Enum welches)
    {
        CallEvent(System.Convert.ToInt32(welches));
    }


    /// <summary>
    /// Each case invokes its event if it has subscribers; a number whose event has no subscribers,
    /// or a number outside 0 to 4, does nothing.
    /// </summary>
    public static void CallEvent(int welches)
    {
        switch (welches) {

            case 0: RePaint?.Invoke();
                break;

            case 1: Reset?.Invoke();
                break;

            case 2:
                    // Listeners to this event are presumably meant to read the static Value, which
                    // callers set before making this call.
                    RePaintValue?.Invoke();
                break;

            case 3: ReStart?.Invoke();
                break;

            case 4: RePaintEbene?.Invoke();     // Umschalten der SchweizModus / Österreich / ...
                break;
        }
        

    }

}
