/*
 * Shows a week calendar of Welt.DAYS_IN_WEEK Kalenderblatt boxes placed side by side, each showing
 * a day text and the current player's training entry. initKalender lays the boxes out from a
 * Trainingswerte_Schirm rect and fills their texts. PaintKalender refreshes the texts only when
 * the week or the current player has changed since the last UpdateKalender. It then paints every
 * box and returns the index of the clicked day, or -1.
 */
using UnityEngine;

public class GUI_Kalender
{
    private Kalenderblatt[] tagBox = new Kalenderblatt[Welt.DAYS_IN_WEEK];
    private int screenWidth;
    private int screenHeight;
    private int tagBreite; 
    private int tagHoehe;
    private int selectedDay=-1;
    private int gezeichneteWoche;
    private int gezeichneterSpieler;

    public int m_selectedDay
    {
        get { return selectedDay; }
        set { this.selectedDay = value; }
    }

    public void initKalender() {
        // Positions[5] is the first box. Each later box is shifted right by the width of the box
        // before it.
        Rect Pos = Trainingswerte_Schirm.GetInstance().Positions[5];
        
        for (int i = 0; i < Welt.DAYS_IN_WEEK; i++)
        {
            tagBox[i] = new Kalenderblatt(i);
            tagBox[i].m_Pos = Pos;

            Pos.x += Pos.width;
            // Setting x moves xMin and leaves xMax in place, so xMax is set again to keep the
            // width.
            Pos.xMax = Pos.x + tagBox[i].m_Pos.width;

            tagBox[i].ConfigLabelPositionen();
        }
        UpdateKalender();
    }

    /// <summary>
    /// setzt die aktuelle anzeigewoche und den wochentag
    /// </summary>
    public void UpdateKalender() {
        int wochennummer = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();
        // Day of the year of the week's first box, as week times days per week plus the Monday
        // offset. For example, week 3 with offset 2 gives 23.
        int tagDesJahres =  wochennummer * Welt.DAYS_IN_WEEK + Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung;
        gezeichneteWoche = wochennummer;
        gezeichneterSpieler = Game.currentPlayer;
        
        for (int i = 0; i < Welt.DAYS_IN_WEEK; i++)
        {
            string trainingsString;
            string tagString = Main.instance.GetSpielewelt().weltKalender.getWoche().getTagString(i);
            MannschaftsKalender trainingsKalender = Game.nutzer[Game.currentPlayer - 1].m_TrainingsSpieler.m_mannschaftsKalender;
            // The training text is left empty when there is no current week, for days past the end
            // of the year, and for summer holiday days in the starting year.
            if (wochennummer == -1)
            {
                trainingsString = "";
            }
            else if (tagDesJahres + i > Welt.DAYS_IN_YEAR - 1)
            {
                trainingsString = "";
            }
            else if (Urlaub_H.tagLiegtInSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender.Jahrestag[tagDesJahres + i]) &&
                     Main.instance.GetSpielewelt().weltKalender.Jahrestag[tagDesJahres + i].Jahr == Main.instance.GetSpielewelt().m_Startjahr)
            {
                trainingsString = "";
            }
            else
            {
                trainingsString = trainingsKalender.getTagString(tagDesJahres + i); 
            }
            tagBox[i].tagLabel.m_Text = tagString;
            tagBox[i].trainingsLabel.m_Text = trainingsString;
        }
    }

    ///<summary>
    /// gibt 7 Kalenderblätter aus, mit Datumsanzeige.
    ///</summary>
    public int PaintKalender(bool background = false) {
        int wochennummer = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();

        if (gezeichneteWoche != wochennummer || gezeichneterSpieler != Game.currentPlayer) {
            UpdateKalender();
        }
        return PaintWeek();
    }  

    private int PaintWeek() {
        // This local shadows the field. If several boxes report a click, the last one wins.
        int selectedDay = -1;
        for (int i = 0; i < Welt.DAYS_IN_WEEK; i++)
        {
            if (PaintDay(i))
            {
                selectedDay = i;
            }
        }
        return selectedDay;
    }

    /// <summary>
    /// zeichnet einen einzelnen Tag.
    /// </summary>
    /// <param name="welcher">der wievielte Tag ist es grade</param>
    /// <returns>- ob erneut gemalt werden soll, weil man klick gemacht hat, </returns>
    private bool PaintDay(int welcher) {
        int aktuellerWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        // Each box receives today's weekday and the field selectedDay, which callers set through
        // m_selectedDay.
        return tagBox[welcher].Paint(aktuellerWochentag, selectedDay); 
    }

    public Rect getKalenderBlattRect(int welches){
        return tagBox[welches].m_Pos;
    }

}
