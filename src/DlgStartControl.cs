using UnityEngine;

public class DlgStartControl : MonoBehaviour
{
    public BallSpinPoint ballSpinPoint;

    /// <summary>
    /// _auswahl:  "low_left", "low_right", "low_center", "high_left", "high_right", "high_center"
    /// </summary>
    /// <param name="_auswahl"></param>
    public void ZeigeSchussAuswahl(string _auswahl)
    {
        // Passes the chosen shot zone straight to the spin point display.
        ballSpinPoint.SetSelected(_auswahl);
    }

    /// <summary>
    ///  nur für Training
    /// </summary>
    public void ZeigeSchussAuswahlTraining()
    {
        // Training marks every zone at once instead of a single one.
        ballSpinPoint.SetSelectedALL();
    }


}
