/*
 * Draws the Kabine screen as a lazily created singleton: StartDarstellung fetches the Kabine_Grund
 * singleton, and each Paint draws it and then recomputes the popup layer. GUIEbene becomes 1 while
 * LoadClass reports loading and the current popup is neither the save dialog nor the save display,
 * and 0 otherwise; PopUpBlocker reports any non-zero layer as blocking. PaintElemente uses
 * Kabine_Grund directly, so StartDarstellung has to run before the first Paint.
 */
using System.Timers;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Grafik_Kabine
{

    #region Members
    public static Grafik_Kabine instance;

    /// <summary>
    /// Popup layer, 0 when nothing blocks; PaintPopUpCanvas rewrites it on every Paint.
    /// </summary>
    public int GUIEbene = 0;
    public Kabine_Grund Kabine_Grund;
    #region Enums




    public enum KabinenSchirme {

        Nichts=0,
        Woche=1,
        Spielvorbereitung=2,
        Halbzeit=3
    }




    #endregion
    #endregion
    public static Grafik_Kabine GetInstance()
    {
        if (Grafik_Kabine.instance == null)
        {
            Grafik_Kabine.instance = new Grafik_Kabine();

            // The RePaint subscription is made once, when the singleton is first built; later
            // calls return the same object.
            Grafik_Kabine.instance.CheckInEvents();
        }
        return Grafik_Kabine.instance;
    }


    public void StartDarstellung() {


        this.Kabine_Grund = Kabine_Grund.GetInstance();

    }








    public void changeBereich(KabinenSchirme cBereich)
    {
        getCurrentInstance();
        resetOldBereiche();

    }


    //Was is gerade drann.
    public void getCurrentInstance()
    {

    }


    //Fall von altembereich 
    public void resetOldBereiche()
    {
      

    }








    // Bestimmt was gemalt wird
    public void Paint()
    {
        PaintElemente();
        // Runs after the elements, so a PopUpBlocker call made after Paint sees the loading state
        // of this frame.
        PaintPopUpCanvas();
    }

    // Bestimmt was gemalt wird
    public void PaintBGCanvas()
    {
        
    }


    // Bestimmt was gemalt wird
    public void PaintElemente()
    {
        if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.spiel)
        { this.Kabine_Grund.Paint(false);
          
        }
        else {
            this.Kabine_Grund.Paint(false);
        }
    }


    // Determines what happens when the RePaint event is called
    public void RePaint()
    {

    }









    // Blocker
    public bool PopUpBlocker()
    {
        if (this.GUIEbene != 0)
        {
            return true;
        }
        return false;
    }

    // Bestimmt was gemalt wird
    public void PaintPopUpCanvas()
    {
        //Adjust Screen Ratios für einheitliche GUI-Positionierung 
        GUI_Token.PMatrix(true);

        //Wird die Welt geladen.
        if (LoadClass.isLoading && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Speicherdialog && 
                                   Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.SpeicherAnzeige)
        {
            GUIEbene = 1;
        }

        else
        {
            GUIEbene = 0;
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


}
