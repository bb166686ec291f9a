/*
 * Manages the training-planning area of the week screen as a lazily created singleton that tracks
 * which sub-area is active and forwards painting to it. GetInstance builds the object, runs
 * StartDarstellung to select and start the Trainingsplanung sub-area, then subscribes RePaint to
 * EventManager.RePaint. changeUnterbereich keeps a fixed order: store the static selection, fetch
 * the matching sub-area singleton, then drop the sub-area reference when another value is
 * selected. Only Trainingsplanung is backed by an object, so the other enum values paint nothing.
 */
using System.Timers;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Bereich_Trainingsplanung
{
    private Unterbereich_Trainingsplanung trainingsplanungUnterbereich;
    private static Bereich_Trainingsplanung instance;

    public enum Unterbereiche
    {
        Trainingsplanung = 0,
        Trainingsueberblick,
        TrainingsEvent,
        Abschlusstraining
    }
    public static Unterbereiche currentUnterbereich;
    public Grafik_Spielwoche grafik_Spielwoche;

    public static Bereich_Trainingsplanung GetInstance()
    {
        if (Bereich_Trainingsplanung.instance == null)
        {
            Bereich_Trainingsplanung.instance = new Bereich_Trainingsplanung();
            Bereich_Trainingsplanung.instance.StartDarstellung();
            Bereich_Trainingsplanung.instance.CheckInEvents();
        }
        return instance;
    }

    public void StartDarstellung()
    {
        if (grafik_Spielwoche == null)
        {
            this.grafik_Spielwoche = Grafik_Spielwoche.GetInstance();
        }
        changeUnterbereich(Unterbereiche.Trainingsplanung);
        // The check passes right after changeUnterbereich(Trainingsplanung), and
        // getCurrentInstance has filled the reference by then.
        if (currentUnterbereich == Unterbereiche.Trainingsplanung)
            this.trainingsplanungUnterbereich.StartDarstellung();
    }

    public void changeUnterbereich(Unterbereiche cBereich)
    {
        currentUnterbereich = cBereich;
        getCurrentInstance();
        resetOldUnterbereiche();
    }

    public void getCurrentInstance()
    {
        switch (currentUnterbereich)
        {
            case Unterbereiche.Trainingsplanung:
                this.trainingsplanungUnterbereich = Unterbereich_Trainingsplanung.GetInstance();
                break;
        }
    }

    public void resetOldUnterbereiche()
    {
        switch (currentUnterbereich)
        {
            case Unterbereiche.Trainingsplanung:
                break;
            default:
                // Any selection other than Trainingsplanung clears the reference, which makes
                // Paint draw nothing.
                this.trainingsplanungUnterbereich = null;
                break;
        }
    }

    public void Paint()
    {
        switch (currentUnterbereich)
        {
            case Unterbereiche.Trainingsplanung:
                if (this.trainingsplanungUnterbereich != null)
                {
                    this.trainingsplanungUnterbereich.Paint();
                }
                break;
            default:
                break;
        }
    }


    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public void RePaint()
    {
        // Re-selecting the current value re-fetches the sub-area singleton and reapplies the reset
        // without restarting its display.
        changeUnterbereich(currentUnterbereich);
    }

}
