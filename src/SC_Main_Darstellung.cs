/*
 * Shows a match's team names, score, title and referee line on UI texts, and forwards score and
 * clock updates to a SzenenManager when one is found in the scene. Start looks that manager up
 * once, StarteSpiel binds the match and fills the texts, and UpdateSpielstand and UpdateSpielzeit
 * are then called as the match runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class SC_Main_Darstellung : MonoBehaviour {

    public Text HeimTeam, GastTeam, HeimTore, GastTore;                     //3D Anzeige Spielstand

    public Spiel dasSpiel;
    public SC_Ticker Ticker;
    public bool istSzenenManagerAktiv = false;
    public SzenenManager szenenManager;
    public Text SpielinfoText;
    public Text SchiriInfoinfoText;
    public SpielstandManager spielstandManager;

    void Start() {
        Time.timeScale = 1f;
        CheckSzenenManagerAktiv();
    }

    /// <summary>
    /// The flag is cleared first, so a missing object or component leaves forwarding off; the
    /// lookup is by the GameObject name "SzenenManager".
    /// </summary>
    private void CheckSzenenManagerAktiv() {
        istSzenenManagerAktiv = false;
        GameObject szm = GameObject.Find("SzenenManager"); ;
        if(szm != null) {
            SzenenManager tempSZM =  szm.GetComponent<SzenenManager>();
            if(tempSZM != null) {
                szenenManager = tempSZM;
                istSzenenManagerAktiv = true;
            }
        }
    }

    /// <summary>
    /// Must run before UpdateSpielstand, which reads the stored match.
    /// </summary>
    public void StarteSpiel(Spiel dSpiel) {
        dasSpiel = dSpiel;
        HeimTeam.text = dSpiel.m_HeimTeam.m_Name;
        GastTeam.text = dSpiel.m_GastTeam.m_Name;
        UpdateSpielstand();
        SpielinfoText.text = dasSpiel.derSpielName;
        // The referee line joins the first two name parts with the two ratings, each after a label
        // from Sprache.Text.
        SchiriInfoinfoText.text = dasSpiel.tempSchiri.m_Name[0] + " " + dasSpiel.tempSchiri.m_Name[1] + " - " + Sprache.Text(698) + ": " + dasSpiel.tempSchiri.m_Haerte.ToString() + " - " + Sprache.Text(140) + ": " + dasSpiel.tempSchiri.m_Kompetenz.ToString();
    }
    public void UpdateSpielstand() {
        HeimTore.text = dasSpiel.m_HeimTore.ToString();
        GastTore.text = dasSpiel.m_GastTore.ToString();
        if (istSzenenManagerAktiv) {
            szenenManager.UpdateSpielstand(dasSpiel.m_HeimTore.ToString(), dasSpiel.m_GastTore.ToString());
        }
    }
    /// <summary>
    /// Only the scene manager receives the time; no text here shows it.
    /// </summary>
    public void UpdateSpielzeit(float GameTime) {
        string temp = string.Format("{0:0}", GameTime);
        if (istSzenenManagerAktiv) {
            szenenManager.UpdateSpielzeit(GameTime);
        }
    }

    public void Halbzeit() {
    }

    public void VerlHalbzeit() {
    }

    public void ElferHalbzeit() {
    }
    public void StartSpielzeit(float GameTime) {
        string temp = string.Format("{0:0}", GameTime);
    }
    public void AnzeigeChance(float GameTime) {
        string temp = string.Format("{0:0}", GameTime);
    }
    public void Spielende() {
    }
}
