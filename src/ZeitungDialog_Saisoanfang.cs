/*
 * Builds the season-start newspaper page for a nation the user can pick. It lists the nation's
 * world and continental ranking, the clubs entered in each continental cup, supercup and club
 * world championship entrants, and lines from the continent's GetTopEvents. SetSchirm lays out a
 * nation picker and a set of static labels from ZeitungDialog.Positions. It then settles the
 * chosen nation through ConfigNationen and UpdateNation and fills the texts through
 * SetSchirmSaisoanfang and SetTexte. Paint draws everything. When the picker's selection changes,
 * Paint reloads the layout and runs SetSchirm again, so all texts follow the new nation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class ZeitungDialog_Saisoanfang : PopDialog
{
    public ZeitungDialog_Saisoanfang()
    {
        // -1 lies outside any list, so the first ConfigNationen call takes its fallback branch.
        this.chosenNatint = -1;
    }




    public static ZeitungDialog_Saisoanfang GetInstance()
    {
        if (ZeitungDialog_Saisoanfang.instance == null)
        {
            ZeitungDialog_Saisoanfang.instance = new ZeitungDialog_Saisoanfang();
            ZeitungDialog_Saisoanfang.instance.CheckInEvents();
            ZeitungDialog_Saisoanfang.instance.SetSchirm();
        }
        else
        {
            // A reused instance is laid out again and its texts rebuilt. SetSchirm already ends
            // with SetTexte, so SetTexte runs twice on this path.
            ZeitungDialog_Saisoanfang.instance.SetSchirm();
            ZeitungDialog_Saisoanfang.instance.SetTexte();
        }



        ZeitungDialog_Saisoanfang.instance.mit_Portrait = false;
        ZeitungDialog_Saisoanfang.instance.mit_HUD = false;
        ZeitungDialog_Saisoanfang.instance.mit_WeiterButton = false;
        ZeitungDialog_Saisoanfang.instance.mit_Verein = false;
        ZeitungDialog_Saisoanfang.instance.mit_QuickMenue = false;
        ZeitungDialog_Saisoanfang.instance.mitIconMenue = false;
        ZeitungDialog_Saisoanfang.instance.mit_Logo = false;

        return ZeitungDialog_Saisoanfang.instance;
    }
    /// <summary>
    /// Starts from the user's nation and league, but a picked nation replaces them. On the
    /// SetSchirm path, UpdateNation has already run, so chosenNation is set by then. The continent
    /// always comes from the user, whatever nation is chosen.
    /// </summary>
    public void SetSchirmSaisoanfang(){

        Liga chosenLiga = Game.getNutzer().m_Spielliga;
        Nation chosenNation = Game.getNutzer().m_Spielnation;
        if (this.chosenNation != null) {
            chosenNation = this.chosenNation;
            chosenLiga = this.chosenNation.m_Ligen[0];
        }


        Kontinent kontinent = Game.getNutzer().m_Spielkontinent;
        Welt welt = Main.instance.GetSpielewelt();
        // The ranking calculation is started before any ranking position is read below.
        Main.instance.StartRankingCalculation();
        Pokal pokal;
        List<Verein> vlist = new List<Verein>();
        List<string> info   = new List<string>();



        // The cup team labels are emptied first, so a nation with fewer entrants does not keep
        // names left over from the previous nation.
        this.SetTexteNull();
        info.Clear();
        welt.GetTopEvents(ref info, kontinent);
        if (info.Count  > 0){
            // The null checks guard against labels that have not been created yet. SetSchirm
            // calls this after it creates the labels.
            if (Ueberschrift[5] != null){
                Ueberschrift[5].m_Text =  Sprache.Text(1213) + " " + Zeit.SaisonJahr[0].ToString() + "/" + Zeit.SaisonJahr[1].ToString() + "\n";
                for (int i = 0; i < info.Count;i++){
                    Ueberschrift[5].m_Text = Ueberschrift[5].m_Text + info[i] + "\n";   
                }
                    
            }
        } 

        this.scrollLabel.m_Text = "\n";

        // The world ranking line shows the position and national team points of the chosen nation,
        // between texts 1215 and 1214.
        if (Rang[0] != null){
                        Rang[0].m_Text = Sprache.Text(1215) + ": " + welt.GetRankingPos(chosenNation).ToString() + " - " + chosenNation.GetNationalteamPunkte().ToString() + " " + Sprache.Text(1214);
        }
        if (Rang[1] != null){
            // Club points are shown multiplied by 10; for example, 4.5 points appear as 45.
            Rang[1].m_Text = Sprache.Text(1216) + " " + kontinent.m_Name + ": " + kontinent.GetRankingPos(chosenNation).ToString() + " - " + (chosenNation.GetVereinsteamPunkte()* 10f).ToString() + " " + Sprache.Text(1214);
        }


        // Only cups that are activated and have a non-empty old participant list get a heading and
        // team names. Cup 0 fills Champions, cup 1 fills UEFA and cup 2 fills Confe. Those arrays
        // hold 6, 4 and 3 labels, so a longer team list for such a cup would index past its array
        // and throw.
        for (int i = 0; i < kontinent.m_Europapokale.Count; i++){
            vlist.Clear();
             pokal = kontinent.m_Europapokale[i];
            if ((pokal.m_Aktiviert)&&(pokal.m_TeilnehmerAlt.Count > 0)){
                if (Ueberschrift[2 + i] != null){
                    Ueberschrift[2 + i].m_Text = pokal.m_Name;
                }
                pokal.GetTeilnehmerListe(chosenNation, ref vlist);
                for (int j = 0; j < vlist.Count; j++){
   
                    if ((i == 0)) {               // Champions L.
                        if (Champions[j] != null) {
                            Champions[j].m_Text = vlist[j].m_Name;
                        }
                    }
                    if (i == 1) {                // Europe L.
                        if (UEFA[j] != null) {
                            UEFA[j].m_Text = vlist[j].m_Name;
                        }
                    }
                    if (i == 2) {                // Conf. L.
                        if (Confe[j] != null) {
                            Confe[j].m_Text = vlist[j].m_Name;
                        }
                    }
                }
            } 
        }



              // The scroll label is rebuilt from empty: first the continental supercup's name and
              // teams, then, after a blank line, the club world championship's. A competition with
              // no teams for the nation adds nothing.
              vlist.Clear();
              this.scrollLabel.m_Text = "";
              pokal = kontinent.m_Supercup;
              pokal.GetTeilnehmerListe(chosenNation, ref vlist);
              if (vlist.Count > 0){
                this.scrollLabel.m_Text += pokal.m_Name + "\n";
                for (int j = 0; j < vlist.Count; j++){
                     this.scrollLabel.m_Text += vlist[j].m_Name + "\n";
                }
              }
              vlist.Clear();
              pokal = welt.m_ClubWeltmeisterschaft;
              pokal.GetTeilnehmerListe(chosenNation, ref vlist);
               if (vlist.Count > 0){
                this.scrollLabel.m_Text += "\n" + pokal.m_Name + "\n";
                for (int j = 0; j < vlist.Count; j++){
                     this.scrollLabel.m_Text += vlist[j].m_Name + "\n";
                }
              }
    }

    /// <summary>
    /// The loop bounds match the sizes of the three static arrays. The null checks allow a call
    /// before SetSchirm has created the labels.
    /// </summary>
    private void SetTexteNull(){
        for (int j = 0; j < 6; j++) {
            if (Champions[j] != null) {
                Champions[j].m_Text = "";
            }
        }
        for (int j = 0; j < 4; j++) {
            if (UEFA[j] != null) {
                UEFA[j].m_Text = "";
            }
        }
        for (int j = 0; j < 3; j++) {
            if (Confe[j] != null) {
                Confe[j].m_Text = "";
            }
        }
    }


    /// <summary>
    /// There are no null checks here, so this may run only after SetSchirm has created Headline and
    /// the headings.
    /// </summary>
    private void SetTexte()
    {
        Headline.m_Text = Sprache.Text(755) + " " + Zeit.SaisonJahr[0].ToString() + "/" + Zeit.SaisonJahr[1].ToString();
        Ueberschrift[0].m_Text = Sprache.Text(1217);
        Ueberschrift[1].m_Text = Sprache.Text(1218);

    }


    public override void SetSchirm()
    {
     

        // The picker is created once. Its positions and style are re-applied on every call, so
        // reloaded layout values take effect.
        if (this.natWF == null){
            this.natWF = new MultibildSelectFeld();
            this.natWF.m_Ueberrolllen = true;
       }

        this.natWF.m_Pos = ZeitungDialog.Positions[33];
        this.natWF.m_BildPos = ZeitungDialog.Positions[34];
        this.natWF.m_PrevBildPos =  ZeitungDialog.Positions[35];
        this.natWF.m_NextBildPos = ZeitungDialog.Positions[36];
        this.natWF.m_TextLabel.m_Pos = ZeitungDialog.Positions[37];
        this.natWF.m_TextLabel.m_Farbe = Enums.Farbe.schwarz;
        this.natWF.m_TextLabel.m_Fontgr = 18;
        // The stored index goes to the picker before ConfigNationen checks it against the new
        // nation list.
        this.natWF.m_Auswahl = this.chosenNatint;
   
        this.ConfigNationen();

        if (this.scrollLabel == null){
            this.scrollLabel = new ScrollLabel();
        }
        this.scrollLabel.m_Pos = new Rect(ZeitungDialog.Positions[2]);
        this.scrollLabel.m_Fontgr = 18;

        this.scrollLabel.m_Typ = 1;

      


        
        if (Headline == null) {
            Headline = new Label();
        }
        Headline.m_Pos = ZeitungDialog.Positions[156];
        Headline.m_Alligment = TextAnchor.MiddleCenter;
        Headline.m_Farbe = Enums.Farbe.schwarz;
        Headline.m_FontStyle = FontStyle.Bold;
        Headline.m_Fontgr = 26;
 

        // All six headings first get the same base style and position 66. The positions and bold
        // style for each heading are set afterwards.
        for (int i = 0; i < 6;i++){
               if (Ueberschrift[i] == null){
                  Ueberschrift[i] = new Label();
                }
            Ueberschrift[i].m_Pos = ZeitungDialog.Positions[66];
            Ueberschrift[i].m_noclipp = true;
            Ueberschrift[i].m_Alligment = TextAnchor.MiddleLeft;
            Ueberschrift[i].m_Farbe = Enums.Farbe.schwarz;
            Ueberschrift[i].m_FontStyle = FontStyle.Normal;
            Ueberschrift[i].m_Fontgr = 18;
        }
        Ueberschrift[0].m_Pos = ZeitungDialog.Positions[157];
        Ueberschrift[0].m_FontStyle = FontStyle.Bold;
        Ueberschrift[1].m_Pos = ZeitungDialog.Positions[158];
        Ueberschrift[1].m_FontStyle = FontStyle.Bold;
        Ueberschrift[2].m_Pos = ZeitungDialog.Positions[159];
        Ueberschrift[3].m_Pos = ZeitungDialog.Positions[160];
        Ueberschrift[4].m_Pos = ZeitungDialog.Positions[161];
        Ueberschrift[5].m_Pos = ZeitungDialog.Positions[162];
        Ueberschrift[5].m_FontStyle = FontStyle.Bold;


        for (int i = 0; i < 2;i++){
            if (Rang[i] == null){
               Rang[i] = new Label();
            }
            Rang[i].m_noclipp = true;
            Rang[i].m_Alligment = TextAnchor.MiddleLeft;
            Rang[i].m_Farbe = Enums.Farbe.schwarz;
            Rang[i].m_FontStyle = FontStyle.Normal;
            Rang[i].m_Fontgr = 18;
        }
        Rang[0].m_Pos =  ZeitungDialog.Positions[163];
        Rang[1].m_Pos =  ZeitungDialog.Positions[164];

        for (int i = 0; i < 6; i++) {
            if (Champions[i] == null) {
                Champions[i] = new Label();
            }
            // Each row is the base rectangle moved down by i row heights. With a yMin of 100 and a
            // height of 20, label 2 spans 140 to 160; UEFA and Confe are stacked the same way.
            Champions[i].m_Pos = ZeitungDialog.Positions[165];
            Champions[i].m_Pos.yMin += i * ZeitungDialog.Positions[165].height;
            Champions[i].m_Pos.yMax += i * ZeitungDialog.Positions[165].height;
            Champions[i].m_noclipp = true;
            Champions[i].m_Alligment = TextAnchor.MiddleLeft;
            Champions[i].m_Farbe = Enums.Farbe.schwarz;
            Champions[i].m_FontStyle = FontStyle.Normal;
            Champions[i].m_Fontgr = 18;
        }
        for (int i = 0; i < 4; i++) {
            if (UEFA[i] == null) {
                UEFA[i] = new Label();
            }
            UEFA[i].m_Pos = ZeitungDialog.Positions[166];
            UEFA[i].m_Pos.yMin += i * ZeitungDialog.Positions[166].height;
            UEFA[i].m_Pos.yMax += i * ZeitungDialog.Positions[166].height;
            UEFA[i].m_noclipp = true;
            UEFA[i].m_Alligment = TextAnchor.MiddleLeft;
            UEFA[i].m_Farbe = Enums.Farbe.schwarz;
            UEFA[i].m_FontStyle = FontStyle.Normal;
            UEFA[i].m_Fontgr = 18;
        }
        for (int i = 0; i < 3; i++) {
            if (Confe[i] == null) {
                Confe[i] = new Label();
            }
            Confe[i].m_Pos = ZeitungDialog.Positions[167];
            Confe[i].m_Pos.yMin += i * ZeitungDialog.Positions[167].height;
            Confe[i].m_Pos.yMax += i * ZeitungDialog.Positions[167].height;
            Confe[i].m_noclipp = true;
            Confe[i].m_Alligment = TextAnchor.MiddleLeft;
            Confe[i].m_Farbe = Enums.Farbe.schwarz;
            Confe[i].m_FontStyle = FontStyle.Normal;
            Confe[i].m_Fontgr = 18;
        }
        // Texts are filled once the labels above exist.
        this.SetSchirmSaisoanfang();
        SetTexte();
    }

    public override bool Paint()
    {
        PaintMainScreen();
        return false;
    }

    public void PaintMainScreen()
    {
 
        this.scrollLabel.Paint();

        // Paint returns the picker's selection, and comparing it with the value from before the
        // call detects a change made this frame.
        int alternat = this.natWF.m_Auswahl;
        this.natWF.m_Auswahl = this.natWF.Paint();
        if (alternat != this.natWF.m_Auswahl)
        {
            ZeitungDialog.LoadPositons();      // Neue Positionen laden, weil sich die Anzeige aendert
            this.chosenNatint = this.natWF.m_Auswahl;
            this.UpdateNation();
            // SetSchirm rebuilds the nation list, lays everything out again and refills all texts
            // for the new nation.
            this.SetSchirm();
        }
        Headline.Paint();

         // The labels are painted without null checks, so SetSchirm must have run, which
         // GetInstance ensures.
         for (int i = 0; i < 6;i++){
               Ueberschrift[i].Paint();
         }
         for (int i = 0; i < 2;i++){
            Rang[i].Paint();
        }

        for (int i = 0; i < 6; i++) {
            Champions[i].Paint();
        }
        for (int i = 0; i < 4; i++) {
            UEFA[i].Paint();
        }
        for (int i = 0; i < 3; i++) {
            Confe[i].Paint();
        }

    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0:
                break;
            case 1:


                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(ZeitungDialog_Saisoanfang.RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(ZeitungDialog_Saisoanfang.RePaint);
    }

    /// <summary>
    /// The body is empty, so a repaint event does not rebuild this page; it is refreshed through
    /// GetInstance or a picker change.
    /// </summary>
    public static void RePaint()
    {
    }
    /// <summary>
    /// Replaces the nation list with the world's active nations and refills the picker with one
    /// flag and name per nation, both looked up by land ID. If no nation has land ID 33, the
    /// fallback index stays 0, which is the first nation. An empty list would still select index 0
    /// and make UpdateNation fail, so at least one active nation is required.
    /// </summary>
    private void ConfigNationen()
    {
        this.nationen.Clear();
        this.nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(true);
        this.natWF.Nullstellen();
        int indexGermany = 0;
        int indexCounter = 0;
        foreach (Nation n in this.nationen)
        {
            this.natWF.FillArray(this.guiToken.Fahnen[n.m_LandID], Welt_H.Nationalitaeten[n.m_LandID].m_Name);
            if(n.m_LandID == 33)
            {
                indexGermany = indexCounter;
            }
            indexCounter++;
        }
        // An unset selection or one beyond the list falls back to the nation whose land ID is 33.
        if (natWF.m_Auswahl < 0 || natWF.m_Auswahl >= nationen.Count)
        {
            this.chosenNatint = indexGermany;
            this.natWF.m_Auswahl = indexGermany;
        }
        this.UpdateNation();
    }

    private void UpdateNation()
    {
        // The selection must be a valid index into nationen. The check in ConfigNationen rejects
        // values outside the list.
        this.chosenNation = this.nationen[this.natWF.m_Auswahl];
    }




    private static ZeitungDialog_Saisoanfang instance = null;

    private MultibildSelectFeld natWF;

    private List<Nation> nationen = new List<Nation>();

    private Nation chosenNation; 
    //index of the chosen nation in the list
    private int chosenNatint; 
    
    /// <summary>
    /// These labels are static, so every instance of the class shares them.
    /// </summary>
    private static Label[] Ueberschrift = new Label[6];
    private static Label Headline;
    private static Label[] Rang = new Label[2];
    private static Label[] Champions = new Label[6];
    private static Label[] UEFA = new Label[4];
    private static Label[] Confe = new Label[3];

    /// <summary>
    /// Holds the supercup and club world championship listing built in SetSchirmSaisoanfang.
    /// </summary>
    public ScrollLabel scrollLabel;

}
