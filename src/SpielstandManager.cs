/*
 * Drives the scoreboard panel: it shows or hides the panel, sets team colours, names and crests,
 * and writes the score and match time as text. The score uses "home:away", and the time uses
 * minutes and two-digit seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpielstandManager : MonoBehaviour
{
    public Text textSpielstand;
    public Text textSpielzeit;
    public GameObject Panel;
    public Image homeTrikot;
    public Text homeTextVerein;
    public Image homeWappen;
    public Image awayTrikot;
    public Text awayTextVerein;
    public Image awayWappen;

    public void HideAll()
    {
        Panel.SetActive(false);
    }

    public void ShowAll()
    {
        Panel.SetActive(true);
    }

    public void Nullstellen()
    {
        // The time format matches UpdateSpielzeit, so a reset shows "0:00".
        textSpielstand.text = string.Format("{0}:{1}", 0, 0);
        textSpielzeit.text = string.Format("{0}:{1:d2}", 0, 0);
    }
    public void SetGameValues(Color _homeColorTrikot, string _homeVerein, Image _homeWappen, Color _awayColorTrikot, string _awayVerein, Image _awayWappen)
    {
        // Only the colour of the shirt image is changed; its sprite stays as set.
        homeTrikot.color = _homeColorTrikot;
        homeTextVerein.text = _homeVerein;
        // Copy the sprite of the passed Image onto the crest shown on screen.
        homeWappen.sprite = _homeWappen.sprite;

        awayTrikot.color = _awayColorTrikot;
        awayTextVerein.text = _awayVerein;
        awayWappen.sprite = _awayWappen.sprite;
    }

    public void UpdateSpielstand(string _heim, string _gast)
    {
        textSpielstand.text = string.Format("{0}:{1}", _heim, _gast);
    }

    /// <summary>
    /// _time is in minutes with a fraction, e.g. 12.5 gives 12 minutes and 30 seconds, shown as
    /// "12:30".
    /// </summary>
    public void UpdateSpielzeit(float _time)
    {
        // Float Wert (Zeit) in Minute und Sekunden umrechnen
        int _min = (int)_time;
        // The fraction is truncated to whole seconds, so 12.999 gives 59 seconds and never 60.
        int _sekunde = (int)((_time - _min) * 60);
        textSpielzeit.text = string.Format("{0}:{1:d2}", _min, _sekunde);

    }

}
