/*
 * Sets up and draws the office background screen as a singleton. GetInstance creates the instance
 * once and hooks it to the EventManager events. Every call to GetInstance reapplies the screen
 * settings through SetSchirm. Paint picks the menu or 3D background type from the loading, area,
 * tournament and scene state. It then draws the background and, outside the match engine, the
 * tutorial dialog.
 */
using UnityEngine;

public class Buero_Grund : Schirm
{
	public static Buero_Grund instance;

	private Grafik_Buero grafik;

    private Wappen vWappen;

    Portrait portrait;

    public static Buero_Grund GetInstance()
	{
		if (instance == null)
		{
			// Event hooks are added only when the instance is first created, so repeated
			// GetInstance calls don't subscribe the handlers twice.
			instance = new Buero_Grund();
			instance.SetSchirm();
			instance.CheckInEvents();
		}
		else
		{
			instance.SetSchirm();
		}

        return instance;
	}

	public void SetSchirm()
	{
		if (guiToken == null)

		{
			guiToken = GUI_Token.instance;
		}
		
		if (grafik == null)
		{
			grafik = Grafik_Buero.GetInstance();
		}

		// SetSchirm always resets the screen to the 3D type, and Paint may switch it to the menu
		// type on each draw.
		SwichtSchirmart(Schirmtyp.BG3D);
		BG = guiToken.BG[2]; 
		Main_Grafik.instance.SetSchirm();
        SetTexte();
    }

	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
		EventManager.Reset += Reset;
        EventManager.RePaintValue += RePaintValue;
        EventManager.ReStart += ReStart;
    }
    void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
        EventManager.Reset -= Reset;
        EventManager.RePaintValue -= RePaintValue;
        EventManager.ReStart -= ReStart;
    }

    void SetTexte()
	{

	}

    public void Paint(bool SpecialPopSchirm = false)
    {
        // The cases are checked in order. The menu background is used while loading or filling, in
        // the Ailton area, or in a tournament when no goal video runs and the scene isn't the
        // casino; otherwise the 3D background is used.
        if (Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading || LoadClass.imFuellen)
        {
            SwichtSchirmart(Schirmtyp.BGMenu);
        }        
        else if (Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Ailton)
        {
            SwichtSchirmart(Schirm.Schirmtyp.BGMenu);
        }
        else if (Game.IstTurnier()
            && !Torschau.videoRunning
            && LevelControll.instance.CurrentScene != Enums.LevelScenes.Casino
            )
        {
            SwichtSchirmart(Schirmtyp.BGMenu);
        }
        else
        {
            SwichtSchirmart(Schirmtyp.BG3D);
        }

        PaintBGBlank(SpecialPopSchirm);
        PaintBG();
        GUI_Token.PMatrix(true);

        if (Main_Grafik.Status!= Main_Grafik.Grafik_Status.Loading && !LoadClass.imFuellen)
        {
            //Stretchbg
            PaintStretchBG();

            // The tutorial dialog shows only while TTutorial is below 12 and the scene is not the
            // match engine.
            if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Spielengine &&
                   Einstellungen.instance.TTutorial < 12)
            {
                TutorialDialog.GetInstance().Paint();
            }
        }
    }


    public void PaintBGBlank(bool SpecialPopSchirm = false)
    {
        if (SpecialPopSchirm)
        {
            guiToken.PaintBlank(2);

        }

    }

    private void ReStart()
    {
        Debug.Log("ReStart Büro");

        Main_Grafik.instance.StartDarstellung();

    }

    void RePaint()
	{
        instance.SetSchirm();
    }

    void RePaintValue()
    {
        instance.SetSchirm();
    }

    public void Reset()
    {
        // Resetting runs GetInstance, which reapplies SetSchirm on the existing instance.
        GetInstance();
    }


	void KlickEvent(int welches)
	{
		if (Main_Grafik.BlockMainScreenInput)
			return;

		switch(welches)
		{
			case 0:
                SetTexte();
				break;
			case 1:
			case 2:
				break;		
		}
	}	
}
