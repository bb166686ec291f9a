using UnityEngine;

/// <summary>
/// Slot machine lever: pulling starts the spin, then the lever turns forward and back before it can
/// be pulled again.
/// </summary>
public class Hebel : MonoBehaviour
{
    // Animator für Hebel start, stopp
    public enum hebelZustand { stehend, gezogen, rueckweg }
    public hebelZustand m_Zustand;
    public slotMachine sl;

    // Buttons
    [SerializeField] public GameObject backButton;
    public GameObject startButton;
    
    // Methode zur Rückgabe des Zustandes des Hebels
    public hebelZustand getZustand() {
        return m_Zustand;
    }

    public void ziehen()
    {
        // Guthaben nicht aufgebraucht
        if (Game.getcurrentPlayer().m_Konto <= 1) {
            return;
        }
        // Zeitbudget nicht aufgebraucht
        if (Game.getcurrentPlayer().m_Zeitbudget < 1) {
            return;
        }

        m_Zustand = hebelZustand.gezogen;

        // Buttons nicht mehr aktivierbar
        backButton.SetActive(false);
        startButton.SetActive(false);

        // Gewinngrafik raus
        sl.ClosePopUp();

        

        // Hides the previous win graphics before the new spin.
        sl.GewinnBG.enabled = false;
        sl.kirsche.enabled = false;
        sl.banane.enabled = false;
        sl.apfel.enabled = false;
        sl.traube.enabled = false;
        sl.hauptgewinn.enabled = false;


    }

    //Drehung nach animator in start und rotation in update

    public float rotationX = 1f;
    public float rotationXnegativ = 1f;
    public float stoppZeit = 1f;






    // Setzt Objekt unbeweglich in Start-Position
    void Start()
    {
        m_Zustand = hebelZustand.stehend;
    }

    void Update()
    {
        // Euler x is in 0 to 360, so the rest check works only while the angle stays near the low
        // end.
        int z = (int)transform.localEulerAngles.x;
        
        // Guthaben nicht aufgebraucht
        if (Game.getcurrentPlayer().m_Konto <= 1) {
            return;
        }
        // Zeitbudget nicht aufgebraucht
        if (Game.getcurrentPlayer().m_Zeitbudget < 1) {
            return;
        }

        switch (m_Zustand) {
            case hebelZustand.stehend:
                RaycastHit hit;

                // Prüfen ob Mausklick uns Raycast beide registrieren
                if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
                    // Prüfen ob Collider angeklickt wurde
                    if (hit.collider != null) {
                        // Prüfen ob angeklickter Collider der Hebel ist
                        if (hit.collider.name == "Slot_Machine_Lever_Player") {
                            // Setzt genanntes Objekt wieder auf Enabled, obwohl es auf hinterer Linie war (es war wahrscheinlich auch nicht nötig, aber ich traue dem Visual Code nicht)
                            hit.collider.enabled = true;
                            ziehen();

                        }
                    }
                }
                break;
            case hebelZustand.gezogen:
                // Forward swing is frame-rate independent; the way back below turns a fixed step
                // per frame.
                transform.Rotate(rotationX * Time.deltaTime * 150, 0, 0);
                if (z  >= 60) {
                    m_Zustand = hebelZustand.rueckweg;
                }
                break;
            case hebelZustand.rueckweg:
                transform.Rotate(-rotationXnegativ, 0, 0);
                // At or below 1 degree the lever counts as back at rest.
                if (z <= 1) {
                    m_Zustand = hebelZustand.stehend;
                }
                break;
        }
    }
}
