/*
 * Switches between a goal-wall object and the goalkeeper through a UI toggle; the wall starts
 * hidden, and turning it on hides the keeper.
 */
using UnityEngine;

using UnityEngine.UI;

public class TorwandScript : MonoBehaviour
{
    public GameObject Torwand;
    public UnityEngine.UI.Toggle toggleTorwand;
    public GameObject GoalKeeper;

    void Awake()
    {
       toggleTorwand.isOn = false;
       Torwand.SetActive(false);
    }

    /// <summary>
    /// Setting isOn can also fire the toggle's own handler, so OnToggleTorwand is then applied
    /// again with the same value.
    /// </summary>
    public void ShowTorwand(bool _on)
    {
        toggleTorwand.isOn = _on;
        Torwand.SetActive(_on);
        OnToggleTorwand();
    }

    public void OnToggleTorwand()
    {
         Torwand.SetActive(toggleTorwand.isOn);
         GoalKeeper.SetActive(!toggleTorwand.isOn);
    }
}
