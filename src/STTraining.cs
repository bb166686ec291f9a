/*
 * Training debug panel. Awake hides it and fills the dropdown, and InitTraining shows it. While it
 * is visible, Update mirrors shot power, precision, ball speed and goal info from the other
 * managers every frame. OnClickPlayVariante passes the chosen option text to ShowSzene and puts
 * the player in TRAINING mode.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class STTraining : MonoBehaviour
{
    
    public AimingManager aimingManager;
    public MovementSimulator movementSimulator;
    public BallManager ballManager;
    public GameObject CanvasDebugTraining;
    public Dropdown ddAuswahlVariante;

    public Text textStaerke;
    public Text textPrecision;
    public Text textBallSpeed;
    public Text textTrefferTor;
    
    void Awake()
    {
        CanvasDebugTraining.SetActive(false);
        InitCanvasElements();
    }

    // Update is called once per frame
    void Update()
    {
        // Returning early while the panel is hidden skips the string formatting on every frame.
        if (!CanvasDebugTraining.activeSelf) return;

        textStaerke.text = string.Format("Schuss-Stärke: {0}%", aimingManager.percentPower);
        textPrecision.text = string.Format("Schuss-Präzision: {0}%", aimingManager.percentPrecision);
        textBallSpeed.text = string.Format("Ball-Speed: {0} km/h", ballManager.maxSpeed);
        textTrefferTor.text = string.Format("Treffer Tor: {0}", movementSimulator.infoTrefferTor);
    }
    public void InitTraining()
    {
        Debug.Log("InitTraining()");
        CanvasDebugTraining.SetActive(true);
    }

    public void OnClickPlayVariante()
    {
        string variante = ddAuswahlVariante.options[ddAuswahlVariante.value].text;
        Debug.Log("Play Training Variante: " + variante);
        GetComponent<GameStarter>().szenenManager.ShowSzene(variante);
        GetComponent<GameStarter>().playerManager.SetMode(PlayerManager.PLAYERMODE.TRAINING);
       
    }

    private void InitCanvasElements()
    {
        // Each option text is passed unchanged to ShowSzene as the scene name.
        List<string> optionen = new List<string>
        {
            "elfmeter",
            "16m_rechts",
            "16m_halbrechts", 
            "16m_mitte",
            "16m_halblinks",
            "16m_links"
      
        };
        ddAuswahlVariante.ClearOptions();
        ddAuswahlVariante.AddOptions(optionen);
    }
}
