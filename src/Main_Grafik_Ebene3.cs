/*
 * Draws the second pop-up layer: when mainGrafik.currentPop2Schirm is Spielerinfo, it paints the
 * player-info dialog in front of Main_Grafik_Ebene2, which stays blank while any such screen is
 * open.
 */
using UnityEngine;

/// <summary>
/// Works in Prototype 2 (d). Is active for main_repaint() procedures: paint().
/// </summary>
public class Main_Grafik_Ebene3 : MonoBehaviour
{
    public static Main_Grafik_Ebene3 instance;

  	public Main_Grafik	mainGrafik;

	/////////////////////////////////////////////////////
	// Start
	/////////////////////////////////////////////////////
	void Start ()
	{
		if (instance == null)
			instance = this;
	}

    private void OnGUI()
    {
        // must be set to avoid appearing over UI Elements
        GUI.depth = 0;
        // Depth 0 is lower than the 1 used by Main_Grafik_Ebene2, so Unity draws this layer in
        // front.
        GUI.matrix = Matrix4x4.identity;

        if (mainGrafik.currentPop2Schirm == Main_Grafik.PopSchirme.Keiner)
            return;

        // Of the second-layer values, only Spielerinfo produces any drawing here.
        if (mainGrafik.currentPop2Schirm == Main_Grafik.PopSchirme.Spielerinfo)
        {
            mainGrafik.spielerinfoDialog.PaintModular(1);
        }
    }

    void ReStart()
	{
	}
	
	/////////////////////////////////////////////////////
	// RePaint - redefine!
	/////////////////////////////////////////////////////
	public void RePaint()
	{
	}
	
	////////////////////////////////////////////////////
	// OnEnable
	////////////////////////////////////////////////////
	void OnEnable() 
	{
		// Paired with the removal in OnDisable, so only enabled instances stay subscribed.
		EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}
	
	////////////////////////////////////////////////////
	// OnDisable
	////////////////////////////////////////////////////
	void OnDisable () 
	{
		EventManager.RePaint -= RePaint;
	}
}
