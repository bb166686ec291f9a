using UnityEngine;

/// <summary>
/// Stake button on the slot machine: a click starts a press-down then spring-back movement, and new
/// clicks are only taken in the rest state.
/// </summary>
public class Buttons : MonoBehaviour
{
    // Animator für Button bewegung
    public enum buttonZustand { ruhend, gedrueckt, losgelassen }
    public buttonZustand m_Zustand;
    public slotMachine slotMachinePlayer;

    // Verrechnung
    [SerializeField] private CasinoPlayer player;
    
    // Methode zur Rückgabe des Zustandes des Buttons
    public buttonZustand getZustand() {
        return m_Zustand;
    }

    public float translationDown = 0.2f;
    public float translationUp = 0.2f;




    void Start()
    {
        m_Zustand = buttonZustand .ruhend;
    }

    void Update()
    {
        // Local y is read before this frame's move, so the state change lags one frame behind the
        // position.
        float x = transform.localPosition.y;


        switch (m_Zustand) {
            case buttonZustand.ruhend:
                RaycastHit hit;
             

                // Prüfen ob Mausklick uns Raycast beide registrieren
                if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
                    // Prüfen ob Collider angeklickt wurde
                    if (hit.collider != null) {
                        // Prüfen ob angeklickter Collider der Button ist
                        if (hit.collider.name == "Button_down" && this.gameObject.name == "Button_down") {
                            // Setzt genanntes Objekt wieder auf Enabled, obwohl es auf hinterer Linie war (es war wahrscheinlich auch nicht nötig, aber ich traue dem Visual Code nicht)
                            hit.collider.enabled = true;
                            m_Zustand = buttonZustand.gedrueckt;
                            // Aufrufen funktion
                            buttonDown();
                        }
                        // Prüfen ob angeklickter Collider der Button ist
                        if (hit.collider.name == "Button_up" && this.gameObject.name == "Button_up")
                        {
                            // Setzt genanntes Objekt wieder auf Enabled, obwohl es auf hinterer Linie war (es war wahrscheinlich auch nicht nötig, aber ich traue dem Visual Code nicht)
                            hit.collider.enabled = true;
                            m_Zustand = buttonZustand.gedrueckt;

                            // Aufrufen funktion
                            buttonUp();


                        }
                    }
                }
                break;
            case buttonZustand.gedrueckt:
                // Moves along local z while the check reads local y; the limits fit only the
                // model's current orientation.
                transform.Translate(0, 0, -translationDown * Time.deltaTime);
                // Press ends near y 1.4818 and release near 1.4878; clicks in between are ignored
                // so the stake cannot be changed repeatedly mid-motion.
                if (x <= 1.4818f) {
                    // unterbindung das button draufjubeln geht, wenn er gerade startet
                    m_Zustand = buttonZustand.losgelassen;
                }
                break;
            case buttonZustand.losgelassen:
                transform.Translate(0, 0, translationUp * Time.deltaTime);
                if (x >= 1.4878f) {
                    // unterbindung das button draufjubeln geht, wenn er gerade stoppt
                    m_Zustand = buttonZustand.ruhend;
                }
                break;

        }


        
    }

    /// <summary>
    /// The lower stake is applied before the shown coin is updated to match it.
    /// </summary>
    public void buttonDown()
    {
       // Slot Einsatz nach unten bzw. beim popuplost raus
       slotMachinePlayer.einsatzVerringern();
       slotMachinePlayer.changeActiveCoin();
   }

    public void buttonUp()
    {
         // Slot Einsatz nach oben bzw. ins popuplost rein
         slotMachinePlayer.einsatzErhoeen();
         slotMachinePlayer.changeActiveCoin();
    }
}
