/*
 * Lazily created singleton that tracks the current training sub-screen and paints it; only the
 * Trainingsplanung screen has a view, a Trainingswerte_Schirm. changeSchirm sets the static
 * currentSchirm, fetches the view for that screen and then drops the view for any other screen. As
 * a result, Paint draws only while Trainingsplanung is current. GetInstance also subscribes
 * RePaint to EventManager.RePaint, which reruns changeSchirm with the same screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Unterbereich_Trainingsplanung
{
    Trainingswerte_Schirm trainingswerte_Schirm;

    //Singleton-------------------------
    private static Unterbereich_Trainingsplanung instance;
    public static Unterbereich_Trainingsplanung GetInstance()
    {
        if (instance == null)
        {
            instance = new Unterbereich_Trainingsplanung();
            // The view is set up before the event subscription, so it exists by the time the first
            // RePaint arrives.
            instance.StartDarstellung();
            instance.CheckInEvents();
        }
        return instance;
    }
    //----------------------------------

    public void StartDarstellung()
    {
        changeSchirm(Schirme.Trainingsplanung);

        switch (currentSchirm)
        {
            case Schirme.Trainingsplanung:
                {
                    trainingswerte_Schirm.StartDarstellung();
                }
                break;
        }
    }


    //Schirm-Management

    public enum Schirme
    {
        Trainingsplanung,
        Abwehrtaktik,
        Angriffstaktik,
        Aufgaben,
        CoAnweisung,
    }
    /// <summary>
    /// Static, so its value is shared beyond the single instance.
    /// </summary>
    public static Schirme currentSchirm;

    public void changeSchirm(Schirme cSchirm)
    {
        currentSchirm = cSchirm;
        getCurrentInstance();
        // Must run after getCurrentInstance. For Trainingsplanung it keeps the fetched view. For
        // every other screen nothing was fetched, and the view reference is cleared.
        resetOldSchirme();
    }

    public void getCurrentInstance()
    {
        switch (currentSchirm)
        {
            case Schirme.Trainingsplanung:
                {
                    trainingswerte_Schirm = Trainingswerte_Schirm.GetInstance();
                }
                break;

        }
    }

    public void resetOldSchirme()
    {
        switch (currentSchirm)
        {
            default:
                {
                    trainingswerte_Schirm = null;
                }
                break;

            case Schirme.Trainingsplanung:
                break;
        }
    }

    //----------------------------------

    public void Paint()
    {
        switch (currentSchirm)
        {
            case Schirme.Trainingsplanung:
                {
                    if (trainingswerte_Schirm != null)
                    {
                        trainingswerte_Schirm.Paint();
                    }
                }
                break;
        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint); // für das Update der UI bei Tutorials
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint); // für das Update der UI bei Tutorials
    }

    public void RePaint()
    {
        // Only refreshes the view reference; it does not call the view's StartDarstellung again.
        changeSchirm(currentSchirm);
    }
}
