/*
 * Builds and draws a pop-up showing the current player's fitness trainer and physiotherapist,
 * their effects, and the player's health figures. GetInstance keeps one shared instance: the first
 * call lays out every label and subscribes RePaint, and later calls only reload the texts. Aufruf
 * fills the two staff cards from the player's staff. Paint runs every frame: it sets each effect
 * field's tendency from the staff member's competence and draws either the staff panels or a
 * placeholder label. PaintInfoSchirm then writes and draws the health, happiness, time budget and
 * downtime rows with two bars.
 */
using System;
using UnityEngine;

public class GesundheitPersonal : PopDialog
{
    /// <summary>
    /// Heading label; hides the base class member of the same name, so code typed as PopDialog
    /// reaches a different field.
    /// </summary>
    public new Label BoxU;

    /// <summary>
    /// Passed to PaintMainScreen on every Paint call.
    /// </summary>
    public int ButtonSelektiert;
    /// <summary>
    /// Placeholder headings drawn where a staff member is missing: index 1 when there is no fitness
    /// trainer, index 0 when there is no physio.
    /// </summary>
    private Label[] Ueber = new Label[2];
    private Label[] Kateg = new Label[2];
    private BeraterVisitenkarte FitnessTrainerKarte;
    private BeraterVisitenkarte physioKarte;

    /// <summary>
    /// Caption of each info row; InfoWert holds the value at the same index, so both arrays must
    /// stay four long.
    /// </summary>
    private Label[] InfoWas = new Label[4];
    private Label[] InfoWert = new Label[4];

    //Charakter und Baustein und Kosten
    public System.Collections.Generic.List<Wirkungsfeld> WFeld = new System.Collections.Generic.List<Wirkungsfeld>();

    /// <summary>
    /// Index 0 belongs to the fitness trainer and index 1 to the physio, in this array and in
    /// SpezialWirkung.
    /// </summary>
    private Label[] Spezialgebiet = new Label[2];
    private Wirkungsfeld[] SpezialWirkung = new Wirkungsfeld[2];
    /// <summary>
    /// Shared instance built lazily by GetInstance and cleared by Nullstellen.
    /// </summary>
    private static GesundheitPersonal instance;

    /// <summary>
    /// Drops the cached dialog, so the next GetInstance builds a fresh one and lays it out again.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
    }

    /// <summary>
    /// Refreshes each card only when that staff member exists, so a card keeps its last contents
    /// after the person leaves.
    /// </summary>
    public void Aufruf()
    {
        Nutzer currentPlayer = Game.getcurrentPlayer();
        if (currentPlayer.angestellte.m_FitnessTrainer != null)
        {
            var pFitnessTrainer = currentPlayer.angestellte.m_FitnessTrainer;
            FitnessTrainerKarte.m_Portrait =
                BeraterBilderToken.instance.fitnessTrainerBilder[(int)pFitnessTrainer.getAussehen()];
            FitnessTrainerKarte.m_infoLabel.m_Text = pFitnessTrainer.getInfoString(true);
            // Adds the monthly cost under the info text; the argument 1 asks for the trainer's
            // cost, and the physio card below uses 2.
            FitnessTrainerKarte.m_infoLabel.m_Text += "\n" +
                                                      HF.FormatGTZ(currentPlayer.m_Verhandlungen.getBeraterMonatskosten(1), 0,false) + " €";
            FitnessTrainerKarte.m_namensLabel.m_Text = pFitnessTrainer.getName();
        }

        if (currentPlayer.angestellte.m_Physio != null)
        {
            var pPhysio = currentPlayer.angestellte.m_Physio;
            physioKarte.m_Portrait = BeraterBilderToken.instance.physioBilder[(int)pPhysio.getAussehen()];
            physioKarte.m_infoLabel.m_Text = pPhysio.getInfoString(true);
            physioKarte.m_infoLabel.m_Text += "\n" +
                                              HF.FormatGTZ(currentPlayer.m_Verhandlungen.getBeraterMonatskosten(2), 0,false) + " €";
            physioKarte.m_namensLabel.m_Text = pPhysio.getName();
        }
    }

    /// <summary>
    /// Returns the shared dialog and refreshes its cards on every call, so RePaint keeps the cards
    /// up to date with the current staff.
    /// </summary>
    public static GesundheitPersonal GetInstance()
    {
        if (instance == null)
        {
            instance = new GesundheitPersonal();
            instance.Aufruf();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetTexte();
        }

        // Runs on both branches, so the cards are refreshed even right after the first layout.
        instance.Aufruf();
        // Turns off every surrounding screen element for this pop-up on each call, not only when
        // the dialog is created.
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    /// <summary>
    /// Each element is created only when null, so calling this again only resets positions, fonts
    /// and colours and keeps the existing objects.
    /// </summary>
    public override void SetSchirm()
    {
        if (BoxU == null)
        {
            BoxU = new Label();
        }

        BoxU.m_Pos = GesundheitDialog.Positions[4];
        BoxU.m_Alligment = TextAnchor.UpperCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 26;

        for (int i = 0; i < 2; i++)
        {
            if (Ueber[i] == null)
            {
                Ueber[i] = new Label();
            }

            Ueber[i].m_Fontgr = 20;
            Ueber[i].m_Farbe = Enums.Farbe.schwarz;
            Ueber[i].m_Pos = GesundheitDialog.Positions[38 + i];
            Ueber[i].m_Alligment = TextAnchor.UpperCenter;
        }

        for (int i = 0; i < 2; i++)
        {
            if (Kateg[i] == null)
            {
                Kateg[i] = new Label();
            }

            Kateg[i].m_Fontgr = 24;
            Kateg[i].m_Farbe = Enums.Farbe.schwarz;
            Kateg[i].m_Pos = GesundheitDialog.Positions[40 + i];
            Kateg[i].m_Alligment = TextAnchor.UpperCenter;
        }

        if (FitnessTrainerKarte == null)
        {
            FitnessTrainerKarte = new BeraterVisitenkarte(1);
        }

        if (physioKarte == null)
        {
            physioKarte = new BeraterVisitenkarte(1);
        }

        FitnessTrainerKarte.m_Pos = GesundheitDialog.Positions[36];
        physioKarte.m_Pos = GesundheitDialog.Positions[37];

        // Grows the list to exactly four fields one step at a time, so a list that already holds
        // entries keeps them and only gets new positions; indices 0–1 are the trainer's, 2–3 the
        // physio's.
        if (WFeld.Count <= 0)
        {
            WFeld.Add(new Wirkungsfeld());
        }

        WFeld[0].m_Pos = GesundheitDialog.Positions[57];
        if (WFeld.Count <= 1)
        {
            WFeld.Add(new Wirkungsfeld());
        }

        WFeld[1].m_Pos = GesundheitDialog.Positions[58];
        if (WFeld.Count <= 2)
        {
            WFeld.Add(new Wirkungsfeld());
        }

        WFeld[2].m_Pos = GesundheitDialog.Positions[59];
        if (WFeld.Count <= 3)
        {
            WFeld.Add(new Wirkungsfeld());
        }

        WFeld[3].m_Pos = GesundheitDialog.Positions[60];

        for (int i = 0; i < 4; i++)
        {
            if (InfoWas[i] == null)
            {
                InfoWas[i] = new Label();
            }

            InfoWas[i].m_Fontgr = 20;
            InfoWas[i].m_Farbe = Enums.Farbe.schwarz;
            InfoWas[i].m_Alligment = TextAnchor.UpperLeft;
            if (InfoWert[i] == null)
            {
                InfoWert[i] = new Label();
            }

            InfoWert[i].m_Fontgr = 20;
            InfoWert[i].m_Farbe = Enums.Farbe.schwarz;
            InfoWert[i].m_Alligment = TextAnchor.UpperLeft;
        }

        // Rows 0 and 1 stay left-aligned; rows 2 and 3 are switched to centred after the loop set
        // every row to left.
        InfoWas[0].m_Pos = GesundheitDialog.Positions[26];
        InfoWert[0].m_Pos = GesundheitDialog.Positions[25];
        InfoWas[1].m_Pos = GesundheitDialog.Positions[28];
        InfoWert[1].m_Pos = GesundheitDialog.Positions[29];
        InfoWas[2].m_Pos = GesundheitDialog.Positions[31];
        InfoWert[2].m_Pos = GesundheitDialog.Positions[32];
        InfoWert[2].m_Alligment = TextAnchor.UpperCenter;
        InfoWas[2].m_Alligment = TextAnchor.UpperCenter;
        InfoWas[3].m_Pos = GesundheitDialog.Positions[34];
        InfoWert[3].m_Pos = GesundheitDialog.Positions[35];
        InfoWert[3].m_Alligment = TextAnchor.UpperCenter;
        InfoWas[3].m_Alligment = TextAnchor.UpperCenter;

        if (Spezialgebiet[0] == null)
        {
            Spezialgebiet[0] = new Label();
        }

        Spezialgebiet[0].m_Pos = GesundheitDialog.Positions[61];
        Spezialgebiet[0].m_Farbe = Enums.Farbe.schwarz;
        Spezialgebiet[0].m_Alligment = TextAnchor.UpperLeft;
        Spezialgebiet[0].m_Fontgr = 20;

        if (Spezialgebiet[1] == null)
        {
            Spezialgebiet[1] = new Label();
        }

        Spezialgebiet[1].m_Pos = GesundheitDialog.Positions[62];
        Spezialgebiet[1].m_Farbe = Enums.Farbe.schwarz;
        Spezialgebiet[1].m_Alligment = TextAnchor.UpperLeft;
        Spezialgebiet[1].m_Fontgr = 20;

        if (SpezialWirkung[0] == null)
        {
            SpezialWirkung[0] = new Wirkungsfeld();
        }

        SpezialWirkung[0].m_Pos = GesundheitDialog.Positions[63];
        if (SpezialWirkung[1] == null)
        {
            SpezialWirkung[1] = new Wirkungsfeld();
        }

        SpezialWirkung[1].m_Pos = GesundheitDialog.Positions[64];
        // Fills the texts only after every label exists, since SetTexte writes into all of them.
        SetTexte();
    }

    /// <summary>
    /// Loads the localized captions and then refreshes the staff cards; the Spezialgebiet texts set
    /// here are replaced with the full specialization text once a staff panel is drawn.
    /// </summary>
    private void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(468);

        InfoWas[0].m_Text = Sprache.Text(1536);
        InfoWas[1].m_Text = Sprache.Text(186);
        InfoWas[2].m_Text = Sprache.Text(420);
        InfoWas[3].m_Text = Sprache.Text(1537);
        Ueber[0].m_Text = Sprache.Text(1538);
        Ueber[1].m_Text = Sprache.Text(1539);
        Kateg[0].m_Text = Sprache.Text(347);
        Kateg[1].m_Text = Sprache.Text(349);
        Spezialgebiet[0].m_Text = Sprache.Text2(59);
        Spezialgebiet[1].m_Text = Sprache.Text2(59);
        Aufruf();
    }

    public override bool Paint()
    {
        // Moves the heading to slot 11 on every frame, replacing the slot 4 that SetSchirm
        // assigned.
        BoxU.m_Pos = GesundheitDialog.Positions[11];
        BoxU.Paint();
        PaintMainScreen(ButtonSelektiert);
        return false;
    }

    /// <summary>
    /// The effect fields' tendencies are recomputed on every paint, so changes in staff competence
    /// show up without a new layout.
    /// </summary>
    public void PaintMainScreen(int welcher)
    {
        Nutzer currentPlayer = Game.getcurrentPlayer();
        
        // With a trainer, the card, effect fields 0–1 and, for a trainer whose character isn't
        // "keine", the specialization row are drawn; without one, only the placeholder Ueber[1] is
        // drawn.
        if (currentPlayer.angestellte.m_FitnessTrainer != null)
        {
            FitnessTrainerKarte.Paint();
            SetFitnessText(currentPlayer);
            //Paint Wirkungsfeld-Feld
            for (int i = 0; i < 2; i++)
            {
                WFeld[i].Paint();
            }

            //Personal-Ausstattung
            if (currentPlayer.angestellte.m_FitnessTrainer.getFitnessCharakter() != Enums.FitnesTrainerCharakter.keine)
            {
                Spezialgebiet[0].Paint();
                SpezialWirkung[0].Paint();
            }
        }
        else
        {
            // Ueber[1] stands in for the missing trainer, while Ueber[0] below stands in for the
            // missing physio.
            Ueber[1].Paint();
        }

        if (currentPlayer.angestellte.m_Physio != null)
        {
            physioKarte.Paint();
            SetPhysioText(currentPlayer);
            //Paint Wirkungsfeld-Feld
            for (int i = 2; i < 4; i++)
            {
                WFeld[i].Paint();
            }

            //Personal-Ausstattung
            if (currentPlayer.angestellte.m_Physio.getPhysioCharakter() != Enums.PhysioSpezialisierung.keine)
            {
                Spezialgebiet[1].Paint();
                SpezialWirkung[1].Paint();
            }
        }
        else
        {
            Ueber[0].Paint();
        }

        //Die restlichen Unterstützungen
        for (int i = 0; i < 2; i++)
        {
            // Both category headings are drawn whatever staff exists.
            Kateg[i].Paint();
        }

        PaintInfoSchirm();
    }

    /// <summary>
    /// Maps competence to tendencies: below 30 both fields get "besser"; 30–59 the first gets
    /// "vielbesser"; 60–99 "sehrvielbesser" and "vielbesser". For example, competence 45 gives
    /// vielbesser and besser. At 100 or more no branch matches and the fields keep their previous
    /// tendencies.
    /// </summary>
    private void SetPhysioText(Nutzer pNutzer)
    {
        if (pNutzer.angestellte.m_Physio.getKompetenz() < 30)
        {
            WFeld[2].Welche = Enums.Tendenz.besser;
            WFeld[3].Welche = Enums.Tendenz.besser;
        }
        else if (pNutzer.angestellte.m_Physio.getKompetenz() < 60)
        {
            WFeld[2].Welche = Enums.Tendenz.vielbesser;
            WFeld[3].Welche = Enums.Tendenz.besser;
        }
        else if (pNutzer.angestellte.m_Physio.getKompetenz() < 100)
        {
            WFeld[2].Welche = Enums.Tendenz.sehrvielbesser;
            WFeld[3].Welche = Enums.Tendenz.vielbesser;
        }

        WFeld[2].TLabel.m_Text = Sprache.Text(281);
        WFeld[3].TLabel.m_Text = Sprache.Text(83);
        WFeld[2].visible = true;
        WFeld[3].visible = true;
        Spezialgebiet[1].m_Text =
            Sprache.Text(59) + ": " + pNutzer.angestellte.m_Physio.getSpezialisierungsString(true);

        // The specialization effect always shows the same tendency, whatever the specialization.
        SpezialWirkung[1].Welche = Enums.Tendenz.besser;

        SpezialWirkung[1].TLabel.m_Text = pNutzer.angestellte.m_Physio.getPhysioCharakterWirkungsString();
        SpezialWirkung[1].visible = true;
    }

    /// <summary>
    /// Same competence thresholds and field layout as SetPhysioText, applied to fields 0 and 1 and
    /// the trainer's specialization.
    /// </summary>
    private void SetFitnessText(Nutzer pNutzer)
    {
        if (pNutzer.angestellte.m_FitnessTrainer.getKompetenz() < 30)
        {
            WFeld[0].Welche = Enums.Tendenz.besser;
            WFeld[1].Welche = Enums.Tendenz.besser;
        }
        else if (pNutzer.angestellte.m_FitnessTrainer.getKompetenz() < 60)
        {
            WFeld[0].Welche = Enums.Tendenz.vielbesser;
            WFeld[1].Welche = Enums.Tendenz.besser;
        }
        else if (pNutzer.angestellte.m_FitnessTrainer.getKompetenz() < 100)
        {
            WFeld[0].Welche = Enums.Tendenz.sehrvielbesser;
            WFeld[1].Welche = Enums.Tendenz.vielbesser;
        }

        WFeld[0].TLabel.m_Text = Sprache.Text(467);
        WFeld[1].TLabel.m_Text = Sprache.Text(86);
        WFeld[0].visible = true;
        WFeld[1].visible = true;
        Spezialgebiet[0].m_Text = Sprache.Text2(59) + ": " +
                                  pNutzer.angestellte.m_FitnessTrainer.getSpezialisierungsString(true);

        SpezialWirkung[0].Welche = Enums.Tendenz.besser;

        SpezialWirkung[0].TLabel.m_Text = pNutzer.angestellte.m_FitnessTrainer.getFitnessCharakterWirkungsString();
        SpezialWirkung[0].visible = true;
    }

    /// <summary>
    /// Fills the values fresh on each frame and draws the recovery and happiness bars.
    /// </summary>
    private void PaintInfoSchirm()
    {
        Nutzer currnutzer = Game.getcurrentPlayer();
        int erhohlung = 0;
        int lev = 0;
        // erhohlung and lev are filled through ref and feed the two bars below; their initial 0 is
        // what the bars get if a helper doesn't write them.
        InfoWert[0].m_Text = Spieler_H.GetGesunheitStatus(currnutzer.m_NutzerSpieler, ref erhohlung);
        InfoWert[1].m_Text = Nutzer_H.GetGlueckslevel(currnutzer, ref lev, false);
        // The happiness level number follows its text, for example a level 3 reads as the text, a
        // space and "3".
        InfoWert[1].m_Text += " " + lev;
        InfoWert[2].m_Text = currnutzer.m_Zeitbudget.ToString();
        InfoWert[3].m_Text =
            currnutzer.m_NutzerSpieler.m_Ausfalldauer.ToString();

        GBalken.PaintNBalken(GesundheitDialog.Positions[24], erhohlung, 1);
        GBalken.PaintNBalken(GesundheitDialog.Positions[27], lev, 1);

        // The downtime row is shown only while the player is out: a downtime of 0 draws three
        // rows, anything above draws all four.
        int maxAnzahl = 3;
        if (currnutzer.m_NutzerSpieler.m_Ausfalldauer > 0)
        {
            maxAnzahl = 4;
        }

        for (int i = 0; i < maxAnzahl; i++)
        {
            InfoWas[i].Paint();
            InfoWert[i].Paint();
        }
    }

    /// <summary>
    /// Only event 8 is handled: it closes the pop-up and raises the Back event; other ids do
    /// nothing.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(EventManager.HintergrundEventTypes.Back);
                break;
        }
    }

    /// <summary>
    /// Called once, when the shared instance is first created.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// Event handler, so each RePaint event rebuilds the dialog if needed and refreshes its cards.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
