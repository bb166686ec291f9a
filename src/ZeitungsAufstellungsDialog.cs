/*
 * Builds and draws the newspaper's lineup boxes: eleven "Elf des Tages" boxes and eleven home and
 * eleven guest grade boxes, one per lineup slot. The Init and Load methods copy each slot of a
 * MannschaftsAufstellung into the box with the same index, and the Paint methods draw every box.
 * When a box with a player reports true, they hand that player to SpielerinfoDialog and open the
 * Spielerinfo popup. One shared instance is created lazily by GetInstance, and the boxes keep
 * whatever the last Init or Load call wrote into them.
 */
using UnityEngine;

/// <summary>
/// Aufstellungsdialog der Zeitung
/// </summary>
public class ZeitungsAufstellungsDialog
{


    /// <summary>
    /// Created only in GetInstance, which also registers RePaint, so the handler is added once per
    /// created instance.
    /// </summary>
    private static ZeitungsAufstellungsDialog instance;

    //Infoboxen Aufstellung
    public ZeitungsAufstellungsInfobox[] ElfDesTagesInfoBoxen = new ZeitungsAufstellungsInfobox[11];
    /// <summary>
    /// Box i shows lineup slot i at the rectangle AufstellungsReader returns for that slot.
    /// GastNotenBoxen below follows the same rule for the away side.
    /// </summary>
    public NotenAufstellungInfobox[] HeimNotenBoxen = new NotenAufstellungInfobox[11];
    public NotenAufstellungInfobox[] GastNotenBoxen = new NotenAufstellungInfobox[11];

    /// <summary>
    /// All 33 boxes exist from construction on, so the paint and load loops index them without null
    /// checks.
    /// </summary>
    public ZeitungsAufstellungsDialog()
    {
        //Felder initialisieren
        for (int i = 0; i < 11; i++)
        {
            ElfDesTagesInfoBoxen[i] = new ZeitungsAufstellungsInfobox();
            HeimNotenBoxen[i]= new NotenAufstellungInfobox();
            GastNotenBoxen[i]= new NotenAufstellungInfobox();
        }
    }

    public static ZeitungsAufstellungsDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new ZeitungsAufstellungsDialog();
            instance.CheckInEvents();
        }

        return instance;
    }

    #region Painting_Methoden
    public void PaintElfDesTagesAufstellung()
    {
        for (int i = 0; i < 11; i++)
        {
            // Only a true result from PaintInfobox leads on. Boxes of empty slots hold a null
            // m_Spieler and so open nothing.
            if (ElfDesTagesInfoBoxen[i].PaintInfobox())
            {
                if (ElfDesTagesInfoBoxen[i].m_Spieler != null)
                {
                    //Load Spielerinfo-Dialog
                    SpielerinfoDialog.GetInstance().pSpieler = ElfDesTagesInfoBoxen[i].m_Spieler;
                    // pSpieler is set before ShowPopUp so the popup opens on the clicked player.
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                }
            }

        }
    }

    /// <summary>
    /// Home box i and guest box i are painted in the same pass and get the same Torschau flag.
    /// </summary>
    public void PaintSpielAufstellung(bool Torschau = false)
    {


        //Display the shirts and names and allow for spelerinfo requests

        for (int i = 0; i < 11; i++)
        {
            //Paint must return true in order to react in dialog
            if (HeimNotenBoxen[i].PaintInfobox(Torschau))
            {
                if (HeimNotenBoxen[i].m_Spieler != null)
                {
                    //Load Spielerinfo-Dialog
                    SpielerinfoDialog.GetInstance().pSpieler = HeimNotenBoxen[i].m_Spieler;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                }
            }
            // This check is separate from the home one. If both boxes report true in one pass, the
            // guest's player is the one left in pSpieler.
            if (GastNotenBoxen[i].PaintInfobox(Torschau))
            {
					if(GastNotenBoxen[i].m_Spieler != null)
					{
					//Load Spielerinfo-Dialog
                    SpielerinfoDialog.GetInstance().pSpieler = GastNotenBoxen[i].m_Spieler;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
					}
            }
        }

    }
    #endregion

    #region EventHandling

    //Anmeldung für die Events
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    //Abmeldung
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Only calls GetInstance. A repaint event creates the instance if it is missing, but it
    /// reloads no boxes.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }

    #endregion

    #region Init_Zeitungs_Infoboxen

    public void InitElfDesTagesAufstellung(MannschaftsAufstellung wahlAufstellung)
    {
        for (int i = 0; i < 11; i++)
        {
            KaderAufstellungsSlot tempSlot = wahlAufstellung.getAufstellungsInfo(i);
            // Boxes use ZeitungDialog.Positions entries 40 to 50. Slot 3, for example, takes
            // Positions[43].
            ElfDesTagesInfoBoxen[i].m_Pos = ZeitungDialog.Positions[40+i];

            if (tempSlot.belegt) {
                ElfDesTagesInfoBoxen[i].m_Portrait = Spieler_H.getSpielerFoto(tempSlot.m_spieler, ref ElfDesTagesInfoBoxen[i].realesBild);
                // In a Laenderspiel the player's flag replaces the club crest.
                if (!ZeitungDialog_Spiel.Laenderspiel) {
                    ElfDesTagesInfoBoxen[i].m_Wappen = Spieler_H.getSpielerWappen(tempSlot.m_spieler);
                } else {
                    ElfDesTagesInfoBoxen[i].m_Wappen = Spieler_H.getSpielerFlagge(tempSlot.m_spieler);
                }
                // Names here are shortened with GetNameGekuerzt(12); the grade boxes use 10.
                ElfDesTagesInfoBoxen[i].setSpielerName(tempSlot.m_spieler.GetNameGekuerzt(12));
                ElfDesTagesInfoBoxen[i].m_Spieler = tempSlot.m_spieler;
                ElfDesTagesInfoBoxen[i].setInfoText(tempSlot.getZeitungsSlotInfoString());
            } else {
                // Unfilled slots show only the placeholder text; earlier portrait, crest,
                // player and info are cleared from the box.
                ElfDesTagesInfoBoxen[i].m_Portrait = null;
                ElfDesTagesInfoBoxen[i].m_Wappen = null;
                ElfDesTagesInfoBoxen[i].m_Spieler = null;
                ElfDesTagesInfoBoxen[i].setInfoText("");
                ElfDesTagesInfoBoxen[i].setSpielerName(Sprache.Text(627));
            }
        }
    }
    #endregion

    #region PrepareTorShowSpiel

   public void PrepareZeitungsAufstellung(Nutzer pNutzer)
   {
        //holen
        TorschauDialog.GetInstance();
        // Both Aufruf calls run first because the lineups below read HeimStat and GastStat from
        // TorschauSpiel.instance and HeimVerein and AuswVerein from TorschauDialog.instance.
        TorschauDialog.instance.Aufruf(pNutzer);

        TorschauSpiel.GetInstance().Aufruf();

        //Heimmannschaft
        MannschaftsAufstellung HeimMannschaft = new MannschaftsAufstellung();
        // A fresh lineup is passed to CoTrainer.AufstellungTorshow along with the home tactic and
        // squad, and is then read into the home boxes.
        CoTrainer.AufstellungTorshow(HeimMannschaft, TorschauSpiel.instance.HeimStat.SpielTaktik, TorschauDialog.instance.HeimVerein.m_mannschaft.m_Kader);
        LoadHeimPositions(HeimMannschaft);
        //Auswärts
        MannschaftsAufstellung AuswaertsMannschaft = new MannschaftsAufstellung();
        CoTrainer.AufstellungTorshow(AuswaertsMannschaft, TorschauSpiel.instance.GastStat.SpielTaktik, TorschauDialog.instance.AuswVerein.m_mannschaft.m_Kader);
        LoadGastPositions(AuswaertsMannschaft);
    }

    /// <summary>
    /// A null lineup leaves that side's boxes exactly as they were.
    /// </summary>
    public void TorshowNoten(MannschaftsAufstellung tempHeimMannschaft,MannschaftsAufstellung tempAuswaertsMannschaft)
    {
        if (tempHeimMannschaft != null) {
            LoadHeimPositions(tempHeimMannschaft);
        }
        if (tempAuswaertsMannschaft != null) {
            LoadGastPositions(tempAuswaertsMannschaft);
        }
    }

    #endregion
    #region Helfer

    //Laden der Positionen im Heimspiel-Fall
    private void LoadHeimPositions(MannschaftsAufstellung wahlAufstellung)
    {
        // The rectangles depend on the formation m_Aufstellung and the slot index. They are read
        // for all eleven slots before any box is filled.
        Rect[] aufstellungsPos = new Rect[11];
        for (int j = 0; j < 11; j++) {
            aufstellungsPos[j] = AufstellungsReader.GetHeimPosZeitung(wahlAufstellung.m_Aufstellung, j);
        }

        for (int i = 0; i < 11; i++)
        {
            KaderAufstellungsSlot tempSlot = wahlAufstellung.getAufstellungsInfo(i);
            // The position is updated even when the slot turns out empty or unusable.
            HeimNotenBoxen[i].m_Pos = aufstellungsPos[i];
            // A null slot or a slot that is not einsatzbereit gets the Sprache.Text(627) text,
            // grade 0 and no player, so clicking it opens nothing. A ready slot with no player
            // only logs and keeps the box's earlier name and grade.
            if (tempSlot != null) {
                if (tempSlot.einsatzbereit()) {
                    if (tempSlot.m_spieler == null) {
                        Debug.Log("kein Spieler auf tempslot");
                    } else {
                        // The grade comes from spielStats.m_Note. The player is stored so a click
                        // can open the Spielerinfo popup.
                        HeimNotenBoxen[i].setNameUndNote(tempSlot.m_spieler.GetNameGekuerzt(10), tempSlot.m_spieler.spielStats.m_Note, tempSlot.m_spieler);
                    }
                } else {
                    HeimNotenBoxen[i].setNameUndNote(Sprache.Text(627), 0, null);
                }
            } else {
                HeimNotenBoxen[i].setNameUndNote(Sprache.Text(627), 0, null);
            }
        }
    }

    //Laden der Positionen der Gastmannschaft
    private void LoadGastPositions(MannschaftsAufstellung wahlAufstellung)
        {
        Rect[] aufstellungsPos = new Rect[11];
        for (int j = 0; j < 11; j++) {
            aufstellungsPos[j] = AufstellungsReader.GetGastPosZeitung(wahlAufstellung.m_Aufstellung, j);
        }

        for (int i = 0; i < 11; i++)
        {
            // Matches LoadHeimPositions except in two points. A ready slot without a player leaves
            // the box unchanged without a log. A null slot logs its index before the text is set.
            KaderAufstellungsSlot tempSlot = wahlAufstellung.getAufstellungsInfo(i);
            GastNotenBoxen[i].m_Pos = aufstellungsPos[i];
            if (tempSlot != null) {
                if (tempSlot.einsatzbereit()) {
                    if (tempSlot.m_spieler != null) {
                        GastNotenBoxen[i].setNameUndNote(tempSlot.m_spieler.GetNameGekuerzt(10), tempSlot.m_spieler.spielStats.m_Note, tempSlot.m_spieler);
                    }
                } else {
                    GastNotenBoxen[i].setNameUndNote(Sprache.Text(627), 0, null);
                }
            } else {
                Debug.Log("<color=red>tempSlot == null " + i + "</color>");
                GastNotenBoxen[i].setNameUndNote(Sprache.Text(627), 0, null);
            }
        }
    }
    #endregion
}
