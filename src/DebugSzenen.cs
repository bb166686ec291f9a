/*
 * Debug panel that lists the timeline manager's scene names in a dropdown at start and plays the
 * chosen one on click.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class DebugSzenen : MonoBehaviour
{
    public TimelineManager TLManager;

	public Dropdown ddSzenen;    

	// Use this for initialization
	void Start ()
    {
		InitUIElements();
    }

    void InitUIElements()
    {
        List<string> szenen = TLManager.GetListSzenen();

        ddSzenen.ClearOptions();
        ddSzenen.AddOptions(szenen);

    }
    public void OnClickPlaySzene()
    {
        // The dropdown needs at least one option.
        string szene = ddSzenen.options[ddSzenen.value].text;

        TLManager.PlayTimelineScene(szene);
    }
}
