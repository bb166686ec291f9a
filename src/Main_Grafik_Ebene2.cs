/*
 * Draws the first layer of pop-up dialogs with Unity's immediate-mode GUI. OnGUI reads
 * mainGrafik.currentPopSchirm and calls PaintModular(1) on the matching dialog object held by
 * mainGrafik, or Paint for Verhandlungen. Nothing is drawn while currentPop2Schirm is set, since
 * that layer is painted by Main_Grafik_Ebene3. Some cases first write a zurueckSchirm value on the
 * dialog. While enabled, the component registers its RePaint handler with EventManager.
 */
using UnityEngine;

/// <summary>
/// Works in Prototype 2 (d). Is active for main_repaint() procedures: paint().
/// </summary>
public class Main_Grafik_Ebene2 : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Start; later instances leave it unchanged.
    /// </summary>
    public static Main_Grafik_Ebene2 instance;

  	public Main_Grafik 	mainGrafik;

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
        // While any second-layer screen is open, this layer draws nothing, so Main_Grafik_Ebene3
        // is drawn alone.
        if (mainGrafik.currentPop2Schirm != Main_Grafik.PopSchirme.Keiner)
            return;

        // must be set to avoid appearing over UI Elements
        GUI.depth = 1;
        // The identity matrix makes the dialogs draw in plain screen coordinates, undoing any
        // scaling left by other GUI code.
        GUI.matrix = Matrix4x4.identity;

        if (mainGrafik.currentPopSchirm == Main_Grafik.PopSchirme.Keiner)
            return;

        switch (mainGrafik.currentPopSchirm)
        {
            case Main_Grafik.PopSchirme.SaisonAnfangZeitung: case Main_Grafik.PopSchirme.Spielerinfo:
                // working in Ebene 3
                break;
            case Main_Grafik.PopSchirme.Verhandlungen:
                mainGrafik.verhandlungsSchirm.Paint();
                break;
            case Main_Grafik.PopSchirme.Betrag:
                mainGrafik.betragSchirm.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Neustart:
                mainGrafik.neustartSchirm.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Speicherdialog:
                mainGrafik.speicherDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.OptionenDialog:
                mainGrafik.optionenDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.EinstellungenDialog:
                mainGrafik.einstellungenDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Video:
                mainGrafik.videoDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.AufstellungsDialog:
                mainGrafik.aufstellungsDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.VereinDialog:
                mainGrafik.vereinDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Familie:
                mainGrafik.familieDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Gesundheit:
                mainGrafik.gesundheitDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Torschau:
                mainGrafik.torschauDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Vorspiel:
                mainGrafik.vorspielDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Erfolge:
                mainGrafik.erfolgeDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.UrlaubsDialog:
                mainGrafik.urlaubsDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.SpeicherAnzeige:
                mainGrafik.speicherAnzeigeDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.DateiUeberschreiben:
                mainGrafik.ueberschreibenDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.DateiLoeschen:
                mainGrafik.loeschenDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.Beenden:
                mainGrafik.beendenSchirm.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.KalenderDialog:
                mainGrafik.kalenderDialog.PaintModular(1);
                break;
            // Nothing is drawn for VollbildBlock on this layer.
            case Main_Grafik.PopSchirme.VollbildBlock:
                break;
            case Main_Grafik.PopSchirme.Allgemein:
                // On each call the general pop-up's zurueckSchirm is set to VollbildBlock;
                // FamiliePopup below uses the same object with Familie instead.
                mainGrafik.AllgemeinPopSchirm.zurueckSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                mainGrafik.AllgemeinPopSchirm.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.HinweisDialog:
                // Only Keiner is replaced, so a value set beforehand is kept.
                if (mainGrafik.HinweisDialog.zurueckSchirm == Main_Grafik.PopSchirme.Keiner)
                    mainGrafik.HinweisDialog.zurueckSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                mainGrafik.HinweisDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.TransferDialog:
                // Always overwritten with VollbildBlock before painting.
                mainGrafik.TransferDialog.zurueckSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                mainGrafik.TransferDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.iPadDialog:
                mainGrafik.iPadDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.PCDialog:
                mainGrafik.pcDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.LaptopDialog:
                mainGrafik.laptopDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.NationalDialog:
                mainGrafik.nationalDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.SaisonZeitung: case Main_Grafik.PopSchirme.SpielZeitung:
                mainGrafik.zeitungDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.TaktikboardDialog:
                mainGrafik.taktikboardDialog.PaintModular(1);
                break;
            case Main_Grafik.PopSchirme.MannschaftsratDialog:
                mainGrafik.mannschaftsratDialog.PaintModular(1);
                break;
			case Main_Grafik.PopSchirme.FamiliePopup:
				// This is the same dialog object as in the Allgemein case, so the value written
				// depends on which screen is current.
				mainGrafik.AllgemeinPopSchirm.zurueckSchirm = Main_Grafik.PopSchirme.Familie;
				mainGrafik.AllgemeinPopSchirm.PaintModular(1);
				break;
			case Main_Grafik.PopSchirme.Spielevent:
				mainGrafik.spieleventDialog.zurueckSchirm = Main_Grafik.PopSchirme.VollbildBlock;
				mainGrafik.spieleventDialog.PaintModular(1);
                break;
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
	void OnEnable () 
	{
		// Subscribed while enabled and removed in OnDisable, so a disabled component receives no
		// EventManager.RePaint calls.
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
