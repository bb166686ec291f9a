/*
 * Keeps one user's player training plan and progress for the current week. It holds the effort
 * (Einsatz) for each of seven weekdays, one extra session per day, and three weekly focus slots,
 * each with its own focus unit. It also keeps a week-start copy of the 15 training values and four
 * hierarchy bonuses, each limited to -100..100. updateWochenanfangsTraining clears the plan and
 * updateWochenanfangSkill copies the values. The Calculate… methods work out unit effects, and the
 * add… methods write results into the player through addToTrainingswert. CoWochenplanung and
 * CoTreuePlanung fill the plan at random, and Save and Load must read and write the fields in the
 * same fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TrainingsSpieler
{
    /// <summary>
    /// The player whose training values are read and changed. The constructor sets it before
    /// anything reads it, and SetNutzerSpieler can replace it later.
    /// </summary>
    private Spieler m_NutzerSpieler;
    private TrainingsTagebuch m_Trainingstagebuch;
    private Verein m_SpielVerein;
    private Training_H.TrainingsplanTreue trainingsplanTreue;
    /// <summary>
    /// Fitness copied at week start. getWochenanfangsTrainingswert returns this in place of the
    /// Fitness entry of the skill copy.
    /// </summary>
    private byte m_WochenanfangsFrische;

    /// <summary>
    /// Team calendar: Saisonstart fills it, istTrainingsTag asks it for the kind of appointment on
    /// a day, and ChangeVerein gives it the team.
    /// </summary>
    public MannschaftsKalender m_mannschaftsKalender;

    /// <summary>
    /// Backing fields. Every write in this class goes through the clamping properties below, so
    /// they stay within -100..100.
    /// </summary>
    private int hierachieBonusVerein;
    private int hierachieBonusNational;
    private int hierachieBonusNational19;
    private int hierachieBonusNational21;

    /// <summary>
    /// The setter stores the value and then clamps it: 130 becomes 100 and -250 becomes -100. The
    /// early return after the upper clamp only skips a lower check that could not match anyway.
    /// </summary>
    public int m_HierachieBonusVerein
    {
        get => this.hierachieBonusVerein;
        set
        {
            this.hierachieBonusVerein = value;
            if (this.hierachieBonusVerein > 100)
            {
                this.hierachieBonusVerein = 100;
                return;
            }

            if (this.hierachieBonusVerein < -100)
            {
                this.hierachieBonusVerein = -100;
            }
        }
    }

    /// <summary>
    /// Same clamping to -100..100 as the club bonus; the U19 and U21 properties below follow the
    /// same pattern.
    /// </summary>
    public int m_HierachieBonusNational
    {
        get => this.hierachieBonusNational;
        set
        {
            this.hierachieBonusNational = value;
            if (this.hierachieBonusNational > 100)
            {
                this.hierachieBonusNational = 100;
                return;
            }

            if (this.hierachieBonusNational < -100)
            {
                this.hierachieBonusNational = -100;
            }
        }
    }

    public int m_HierachieBonusNational19
    {
        get => this.hierachieBonusNational19;
        set
        {
            this.hierachieBonusNational19 = value;
            if (this.hierachieBonusNational19 > 100)
            {
                this.hierachieBonusNational19 = 100;
                return;
            }

            if (this.hierachieBonusNational19 < -100)
            {
                this.hierachieBonusNational19 = -100;
            }
        }
    }

    public int m_HierachieBonusNational21
    {
        get => this.hierachieBonusNational21;
        set
        {
            this.hierachieBonusNational21 = value;
            if (this.hierachieBonusNational21 > 100)
            {
                this.hierachieBonusNational21 = 100;
                return;
            }

            if (this.hierachieBonusNational21 < -100)
            {
                this.hierachieBonusNational21 = -100;
            }
        }
    }

    /// <summary>
    /// Saved as one byte. initSpieler and UrlaubsEnde set aktiv, and Urlaubsbeginn sets urlaub.
    /// </summary>
    public enum SpielerStatus
    {
        aktiv,
        urlaub,
    }

    public TrainingsTagebuch getTrainingstagebuch() => this.m_Trainingstagebuch;

    /// <summary>
    /// Effort per weekday, index 0..6 of the current week. Each week-start reset sets every entry
    /// to nichtEingestellt.
    /// </summary>
    private Training_H.Einsatz[] trainingsEinsatz = new Training_H.Einsatz[7];

    /// <summary>
    /// One extra session per weekday, where type frei means none. The constructor fills every slot
    /// through initSpieler, and Load relies on that because it loads into these existing objects.
    /// </summary>
    private Trainingseinheit[] sonderschichten = new Trainingseinheit[7];

    /// <summary>
    /// Each focus slot holds a training-value type index (0..14). The reset stores 15, and
    /// CalculateSchwerpunktTrainingAuswirkung handles the value 16 on its own path.
    /// </summary>
    private byte[] wochenSchwerpunkt = new byte[3];

    private SchwerpunktTrainingsEinheit[] schwerpunktTrainingsEinheiten = new SchwerpunktTrainingsEinheit[3];

    /// <summary>
    /// Week-start copy of the training values, indexed by the cast TrainingsWertTyp.
    /// updateWochenanfangSkill loops getTrainingswertAnzahl times, so that count must not go above
    /// 15.
    /// </summary>
    private byte[] m_WochenAnfangSkill = new byte[15];

    private SpielerStatus m_Status;

    /// <summary>
    /// The player must be set before initSpieler, because updateWochenanfangSkill reads its current
    /// values.
    /// </summary>
    public TrainingsSpieler(Spieler newNutzerSpieler)
    {
        this.SetNutzerSpieler(newNutzerSpieler);
        this.m_mannschaftsKalender = new MannschaftsKalender();
        this.m_HierachieBonusVerein = 0;
        this.m_HierachieBonusNational = 0;
        this.m_HierachieBonusNational19 = 0;
        this.m_HierachieBonusNational21 = 0;
        this.initSpieler();
    }

    public void SetNutzerSpieler(Spieler newNutzerSpieler) => this.m_NutzerSpieler = newNutzerSpieler;

    public Spieler getNutzerSpieler() => this.m_NutzerSpieler;

    /// <summary>
    /// Gives the player a fresh diary and active status, clears the weekly plan, and then copies
    /// the current values as the week-start baseline.
    /// </summary>
    public void initSpieler()
    {
        this.m_Trainingstagebuch = new TrainingsTagebuch();
        this.m_Status = SpielerStatus.aktiv;
        this.updateWochenanfangsTraining();
        this.updateWochenanfangSkill();
    }

    /// <summary>
    /// The training-values screen is set up and refreshed only after the calendar has created the
    /// new season's appointments.
    /// </summary>
    public void Saisonstart(Nutzer pNutzer)
    {
        //für den mannschaftskalender die termine erstellen mit anstehenden spielen und zuweisung von gegnern
        this.m_mannschaftsKalender.Saisonstart(pNutzer);

        Trainingswerte_Schirm.GetInstance().InitDragElemente();
        Trainingswerte_Schirm.GetInstance().UpdateTrainingswerteSchirm();
    }

    /// <summary>
    /// Copies every training value, plus Fitness separately, so later screens can compare the
    /// current values with the start of the week.
    /// </summary>
    public void updateWochenanfangSkill()
    {
        for (var index = 0; index < this.m_NutzerSpieler.getTrainingswertAnzahl(); ++index) //* setze den anfangsskill für die trainingswerte die Anzahl
            this.m_WochenAnfangSkill[index] =
                this.m_NutzerSpieler.getTrainingswert((TrainingsWert.TrainingsWertTyp) index); //* und belegen sie mit den aktuellen Werten
        this.m_WochenanfangsFrische =
            this.m_NutzerSpieler.getTrainingswert(
                TrainingsWert.TrainingsWertTyp.Fitness); //setze den anfangsskill für die Frische/Fitness und belegen ihn mit den aktuellen Werten
    }

    /// <summary>
    /// Clears the plan: all days nichtEingestellt, exact plan loyalty, focus slots set to 15, free
    /// extra sessions, and new focus units.
    /// </summary>
    public void updateWochenanfangsTraining()
    {
        this.setTrainingsEinsatz(Training_H.Einsatz.nichtEingestellt); //alle einheiten bzw die gesamte woche wird auf uneingestellt gesetzt
        this.setTrainingsplanTreue(Training_H.TrainingsplanTreue
            .genauFolgen); //der spieler wird immer genau den Trainingsplan folgen, der eingestellt wurde
        for (var index = 0; index < 3; ++index)
            this.wochenSchwerpunkt[index] = 15; //die 3 Einheiten für den wochenschwerpunkt geben uneingestellt an
        for (var index = 0; index < 7; ++index) //für alle 7 tage werden die sonderschichten (einzelnes späteres einstellen des trainingsübungsverhaltnis) auf freies training gesetzt
            this.sonderschichten[index] = new Trainingseinheit(Trainingseinheit.TrainingsEinheitTyp.frei);
        for (var index = 0; index < 3; ++index) //für die 3 einheiten für den wochenschwerpunkt auf schwerpunkttraining setzt, kann später geändert werden
            this.schwerpunktTrainingsEinheiten[index] =
                new SchwerpunktTrainingsEinheit(Trainingseinheit.TrainingsEinheitTyp.schwerpunktTraining);
    }

    /// <summary>
    /// True only when all seven days are still unset, as they are straight after
    /// updateWochenanfangsTraining.
    /// </summary>
    public bool checkKeinEinsatzEingestellt() => Enumerable.All(this.trainingsEinsatz, element => element == Training_H.Einsatz.nichtEingestellt);

    /// <summary>
    /// Skill values stay fixed for the week, but Fitness comes from its own separately stored
    /// field.
    /// </summary>
    public int getWochenanfangsTrainingswert(TrainingsWert.TrainingsWertTyp welcher)
    {
        var trainingswertWochenanfang = 0;
     
        //für die restlichen skills können wir schon
        trainingswertWochenanfang = this.m_WochenAnfangSkill[(int) welcher];
        
         //um die fitness beim Wochenanfang zu zeigen muss die m-wochenanfangsfitness überschrieben werden
         //die muss sein, weil die anfangsfitness jeden tag neu berechnet wird, während die restlichen skills am wochenanfang erstmal stehen bleiben.
         if (welcher == TrainingsWert.TrainingsWertTyp.Fitness)
            trainingswertWochenanfang = this.m_WochenanfangsFrische;
        
        return trainingswertWochenanfang;
    }

    /// <summary>
    /// Returns the raw value for that day, without checking whether the day is a training day.
    /// </summary>
    public Training_H.Einsatz getTrainingsTagEinsatz(int wochenTag) => this.trainingsEinsatz[wochenTag];

    /// <summary>
    /// returns for a given trainingsday (wochentag) or the whole week the rigorosity of the training based on Training_H.Einsatz
    /// </summary>
    public Training_H.Einsatz getTrainingsEinsatz(int wochentag = -99)
    {
        var trainingsEinsatz = Training_H.Einsatz.normal;
        // -99 means the whole week. Day 0 is the reference even if it is not a training day, and
        // each later training day that differs gives gemischt. Example: day 0 hoch, training days
        // 2 and 4 hoch, day 3 a rest day with normal gives hoch. If day 4 were normal instead, the
        // result would be gemischt, and it stays gemischt because later comparisons are made
        // against gemischt.
        if (wochentag == -99)
        {
            trainingsEinsatz = this.trainingsEinsatz[0];
            for (var index = 1; index < 7; index++)
            {
                // The index is turned into a world-day number for the current week, and the team
                // calendar then decides whether that day is training.
                if (istTrainingsTag(Main.instance.GetSpielewelt().weltKalender
                        .AktWocheGetWelttagNummer(index))) //If it's a training day.
                {
                    if (this.trainingsEinsatz[index] != trainingsEinsatz)
                        trainingsEinsatz = Training_H.Einsatz.gemischt;
                }
            }
        }
        else
        {
            trainingsEinsatz = this.trainingsEinsatz[wochentag];
        }

        return trainingsEinsatz;
    }

    /// <summary>
    /// -99 writes the same effort to all seven days; any other value writes only that day.
    /// </summary>
    public void setTrainingsEinsatz(Training_H.Einsatz newEinsatz, int wochentag = -99)
    {
        if (wochentag == -99)
        {
            for (var index = 0; index < 7; index++)
                this.trainingsEinsatz[index] = newEinsatz;
            return;
        }

        this.trainingsEinsatz[wochentag] = newEinsatz;
    }

    public void setTrainingsplanTreue(Training_H.TrainingsplanTreue newTrainingsplanTreue) =>
        this.trainingsplanTreue = newTrainingsplanTreue;

    public Training_H.TrainingsplanTreue getTrainingsplanTreue() => this.trainingsplanTreue;

    /// <summary>
    /// Stores whatever unit Training_H.getTrainingseinheit returns for the chosen type, replacing
    /// the day's previous session object.
    /// </summary>
    public void setSonderschicht(
        int wochentag,
        Trainingseinheit.TrainingsEinheitTyp newSonderschicht) =>
        this.sonderschichten[wochentag] = Training_H.getTrainingseinheit(newSonderschicht);

    public Trainingseinheit getSonderschicht(int wochenTag) => this.sonderschichten[wochenTag];

    public Trainingseinheit.TrainingsEinheitTyp getSonderschichtTyp(int wochenTag) =>
        this.getSonderschicht(wochenTag).getTyp();

    /// <summary>
    /// The extra session's effect is always worked out with the allesGeben effort bonus, whatever
    /// effort is set for that day.
    /// </summary>
    public void CalculateSonderschichtAuswirkung(int wochenTag)
    {
        var maxEinsatz =
            TrainingsTag.getEinsatzBonus(Training_H.Einsatz.allesGeben);
        this.sonderschichten[wochenTag].CalculateTrainingsAuswirkung(maxEinsatz, null, false);
    }

    /// <summary>
    /// Lists the value types whose effect has at least one round (getRundenAnzahl &gt; 0). A frei
    /// day gives an empty list, and every call returns a new list.
    /// </summary>
    public List<TrainingsWert.TrainingsWertTyp> getSonderschichtTrainingseinheitenListe(int wochenTag)
    {
        List<TrainingsWert.TrainingsWertTyp> einheitenListe = new List<TrainingsWert.TrainingsWertTyp>();
        einheitenListe.Clear();
        if (this.sonderschichten[wochenTag].getTyp() != Trainingseinheit.TrainingsEinheitTyp.frei)
        {
            foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> trainingsAuswirkung in this
                         .sonderschichten[wochenTag].getTrainingsAuswirkung())
            {
                if (trainingsAuswirkung.Value.getRundenAnzahl() > 0)
                    einheitenListe.Add(trainingsAuswirkung.Key);
            }
        }
        return einheitenListe;
    }

    /// <summary>
    /// Gives the type name, then the effect text, then a blank line, so the texts of several days
    /// can be joined in a row. A frei day gives "".
    /// </summary>
    public string getSonderschichtResultString(int wochenTag)
    {
        string resultString = "";
        if (this.sonderschichten[wochenTag].getTyp() != Trainingseinheit.TrainingsEinheitTyp.frei)
        {
            resultString +=
                Training_Text.getTrainingsEinheitTypAsString(this.sonderschichten[wochenTag].getTyp()) + "\n";
            resultString += this.sonderschichten[wochenTag].getTrainingsEinheitWirkungString() + "\n\n";
        }
        return resultString;
    }

    /// <summary>
    /// 0 for a frei day, otherwise the session unit's own result.
    /// </summary>
    public sbyte getSonderschichtResult(int wochenTag)
    {
        sbyte sonderschichtResult = 0;
        if (this.sonderschichten[wochenTag].getTyp() != Trainingseinheit.TrainingsEinheitTyp.frei)
            sonderschichtResult += this.sonderschichten[wochenTag].getResultat();
        return sonderschichtResult;
    }

    public void setWochenschwerpunkt(int slot, byte newTyp) => this.wochenSchwerpunkt[slot] = (byte) newTyp;

    public byte getWochenschwerpunkt(int slot) => this.wochenSchwerpunkt[slot];

    /// <summary>
    /// Each slot not holding 16 lets its focus unit compute the effect from the plan loyalty, the
    /// slot value cast to a value type, and the slot index. A slot holding 16 instead calls
    /// BerechneFaehigkeitsFortschritt(2) on the current user.
    /// </summary>
    public void CalculateSchwerpunktTrainingAuswirkung()
    {
        var currentPlayer = Game.getcurrentPlayer();
        var trainingsplanTreue = this.getTrainingsplanTreue();
        for (var slot = 0; slot < 3; ++slot)
        {
            var wochenSchwerpunkt = this.getWochenschwerpunkt(slot);
            if (wochenSchwerpunkt != 16)
                this.schwerpunktTrainingsEinheiten[slot].CalculateSchwerpunktTrainingAuswirkung(trainingsplanTreue,
                    (TrainingsWert.TrainingsWertTyp) wochenSchwerpunkt, slot);
            else
                currentPlayer.BerechneFaehigkeitsFortschritt(2);
        }
    }

    public SpielerStatus getStatus() => this.m_Status;

    /// <summary>
    /// Looks the world-day number up in this player's team calendar; only mannschaftsTraining
    /// counts.
    /// </summary>
    public bool istTrainingsTag(int wahlTag) => this.m_mannschaftsKalender.getTerminArt(wahlTag) ==
                                                Termin.TerminArt.mannschaftsTraining;
    
    
    //ob nach diesem trainingstag die Reha bestanden werden konnte
    public bool addRehaVerlauf()
    {
        // Makes three separate random checks per call, for luck, health and rehab progress, each
        // passing when RandN.GetZufall of a GameDesign constant is <= a computed value. Only the
        // third can return true, and only when more than 2 days out remain.
        Nutzer currentPlayer = Game.getcurrentPlayer();

        // Luck value: 10, plus 10 for illness behaviour 2 or 20 for behaviour 3, but only with
        // more than 4 days out. Example: 6 days out and behaviour 3 gives 30.
        int zufallWert = 0;                      //Base value
        zufallWert += 10; 


        // Gluckänderung berechnen
            if (currentPlayer.m_NutzerSpieler.m_Ausfalldauer > 4 &&
                currentPlayer.privatLeben.Krankheitsverhalten != 0  &&
                currentPlayer.privatLeben.Krankheitsverhalten != 1)  // beim Krankheitsverhalten 0 oder 1 besteht nicht die Gefahr der Überbelastung in der endphase
            {
                if (currentPlayer.privatLeben.Krankheitsverhalten == 2)
                {
                    zufallWert += 10;
                }
                else if (currentPlayer.privatLeben.Krankheitsverhalten == 3)
                {
                    zufallWert += 20;
                }
            }
            if (RandN.GetZufall(GameDesign.GluecksVerlustReha) <= zufallWert)
            {
                currentPlayer.privatLeben.changeGlueck(-1);
            }


        // Gesundheitsänderung berechnen
        zufallWert = 30;

        // Health value starts at 30. With more than 2 days out, behaviour 0..3 changes it by -20,
        // -10, +10 or +30, so behaviour 3 gives 60 and behaviour 0 gives 10.
        if (currentPlayer.m_NutzerSpieler.m_Ausfalldauer > 2)
        {
            if (currentPlayer.privatLeben.Krankheitsverhalten == 0)
            {
                zufallWert -= 20;
            }
            else if (currentPlayer.privatLeben.Krankheitsverhalten == 1)
            {
                zufallWert -= 10;
            }
            else if (currentPlayer.privatLeben.Krankheitsverhalten == 2)
            {
                zufallWert += 10;
            }
            else if (currentPlayer.privatLeben.Krankheitsverhalten == 3)
            {
                zufallWert += 30;
            }


        }

        // When the check passes, health drops by 10.
        if (RandN.GetZufall(GameDesign.GesundheitsverlustReha) <= zufallWert)
        {
            currentPlayer.ChangeNutzerGesundheit(-10);
        }




        // Berechne ob die Reha erfolgreich verlaufen ist
        zufallWert = 0;
        
        // Progress value starts at 0, and with 2 or fewer days out the method returns false
        // without any change.
        if (currentPlayer.m_NutzerSpieler.m_Ausfalldauer > 2)
        {
            if (currentPlayer.privatLeben.Krankheitsverhalten == 0)
            {
                zufallWert -= 20;
            }
            else if (currentPlayer.privatLeben.Krankheitsverhalten == 1)
            {
                zufallWert -= 10;
            }
            else if (currentPlayer.privatLeben.Krankheitsverhalten == 2)
            {
                zufallWert += 20;
            }
            else if (currentPlayer.privatLeben.Krankheitsverhalten == 3)
            {
                zufallWert += 30;
            }

            // Charakter mit Genesungszeit-Wirkung verkraftet die Belastung besser
            var char_wirkung = Charakter_H.GetCharakterWirkung(Enums.attribut.genesungszeit, currentPlayer);
            // Example: behaviour 2 (+20), character effect 1 (+20), a rehabilitation physio (+20)
            // and a fitness trainer with competence 45 (+20) give 80.
            zufallWert += char_wirkung * 20;    // KEINE guter char   =  0;
                                                // ein gu-ter char  =  20;
                                                // sehr guter Char  =  40;


            // physio
            if (currentPlayer.angestellte.m_Physio != null)
            {
                if (currentPlayer.angestellte.m_Physio.getPhysioCharakter() ==
                    Enums.PhysioSpezialisierung.Rehabilitation)
                {
                    zufallWert += 20;
                } // kein bonus bei gesundmacher

                // fitnesstrainer
                if (currentPlayer.angestellte.m_FitnessTrainer != null)
                {
                    // Fitness-trainer competence only counts when a physio is employed: below 30
                    // adds 10, below 60 adds 20, and otherwise 30.
                    if (currentPlayer.angestellte.m_FitnessTrainer.getKompetenz() < 30)
                    {
                        zufallWert += 10;
                    }
                    else if (currentPlayer.angestellte.m_FitnessTrainer.getKompetenz() < 60)
                    {
                        zufallWert += 20;
                    }
                    else
                    {
                        zufallWert += 30;
                    }
                }
            }
                        


            // Success shortens the remaining time out by one day and reports true.
            if (RandN.GetZufall(GameDesign.ZufallRehaBesser) <= zufallWert)
            {
                currentPlayer.m_NutzerSpieler.m_Ausfalldauer--;
               return  true;

            }

        }

        return false;

     
    }

    //berechnet fitness und physis verändereung je nach schmerzmittel und angestellten trainern
    public void addSonderAuswirkung(TrainingsTag tag, int wochenTag)
    {
        // Fitness and physique each get at most one point, through separate random checks against
        // the bonuses built below. Injury is read from the current user's player, but the points
        // go to this object's m_NutzerSpieler.
        Nutzer currentPlayer = Game.getcurrentPlayer();

        //Fitnesstrainer
        var fitness_rundenbonus = 0;
        // schmerzmittel als zusatz, bevor fitnesstrainer betrachtet wird
        if (currentPlayer.privatLeben.Schmerzmittel == 0)
        {
            // Painkiller level 0..3 gives -20, -10, +10 or +20 before any trainer is considered;
            // other levels add nothing.
            fitness_rundenbonus -= 20;
        }
        else if (currentPlayer.privatLeben.Schmerzmittel == 1)
        {
            fitness_rundenbonus -= 10;
        }
        else if (currentPlayer.privatLeben.Schmerzmittel == 2)
        {
            fitness_rundenbonus += 10;
        }
        else if (currentPlayer.privatLeben.Schmerzmittel == 3)
        {
            fitness_rundenbonus += 20;
        }

        // schleifer einbeziehen
        if (currentPlayer.angestellte.m_FitnessTrainer != null)
        {
            // The fitness trainer only adds a bonus while the player has no injury, that is
            // m_Verletzung <= 0.
            if (currentPlayer.m_NutzerSpieler.m_Verletzung <= 0)
            // wenn der spieler nicht verletzt ist beeinflussst der trainer den spieler
            {
                if (currentPlayer.angestellte.m_FitnessTrainer.getFitnessCharakter() ==
                    Enums.FitnesTrainerCharakter.Schleifer)
                {
                    fitness_rundenbonus += 10;              //Bonus
                }

                // fitnesstrainer
                if (currentPlayer.angestellte.m_FitnessTrainer.getKompetenz() < 30)
                {
                    // Example: painkiller level 2 (+10), a Schleifer (+10) with competence 70
                    // (+30) gives 60.
                    fitness_rundenbonus += 10;                  //Bonus
                }
                else if (currentPlayer.angestellte.m_FitnessTrainer.getKompetenz() < 60)
                {
                    fitness_rundenbonus += 20;                  //Bonus
                }
                else
                {
                    fitness_rundenbonus += 30;                  //Bonus
                }
            }
        }

        // Check for fitness improvement
        if (RandN.GetZufall(GameDesign.ZufallFitnessTrainerTrainnigsBonus) <=
            fitness_rundenbonus)
        {
            // Fitness rises by 1 when the random draw is <= the bonus.
            m_NutzerSpieler.addToTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, 1); //Fitness verbessern
        }


        //Physiotrainer
        var physis_rundenbonus = 0;
        if (currentPlayer.angestellte.m_Physio != null)
        {
            // The physique bonus needs both a physio and an uninjured player. Otherwise physique
            // is not checked at all.
            if (currentPlayer.m_NutzerSpieler.m_Verletzung <= 0) //verletzter spieler brauch den aufbau nicht
            {
                if (currentPlayer.angestellte.m_Physio.getPhysioCharakter() ==
                    Enums.PhysioSpezialisierung.FunktionellesTraining)
                {
                    // Example: FunktionellesTraining (+10) with competence 40 (+20) gives 30.
                    physis_rundenbonus += 10;                   //Bonus
                }

                // physio
                if (currentPlayer.angestellte.m_Physio.getKompetenz() < 30)
                {
                    physis_rundenbonus += 10;                   //Bonus
                }
                else if (currentPlayer.angestellte.m_Physio.getKompetenz() < 60)
                {
                    physis_rundenbonus += 20;                   //Bonus
                }
                else
                {
                    physis_rundenbonus += 30;                   //Bonus
                }

                // Check for physis improvement
                if (RandN.GetZufall(GameDesign.ZufallPhysiosTrainerTrainnigsBonus) <=
                    physis_rundenbonus)
                {
                    m_NutzerSpieler.addToTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft, 1); //Physis verbessern
                }
            }
        }
    }

    public void addTrainingsAuswirkung(TrainingsTag tag, int wochenTag)
    {
        // Applies the day's regular training through the player's own method first. Then it adds
        // the day's extra-session result for each of the 15 value types.
        this.m_NutzerSpieler.addTrainingsAuswirkung(tag, true);

        for (int feld = 0; feld < 15; feld++)
        {
            m_NutzerSpieler.addToTrainingswert((TrainingsWert.TrainingsWertTyp)feld, getSonderschicht(wochenTag).getResultatWertVonFeld((TrainingsWert.TrainingsWertTyp)feld));
        }
    }

    //decides for every untrained skill whether it decreases by one point.
    //whether something decreases mainly depends on the difficulty setting; modifikation allows a fine adjustment.
    public void calculateTrainingsVerfall(
        List<TrainingsWert.TrainingsWertTyp> untrainierteSkills,
        int modifikation = 0)
    {

        // One threshold holds for every skill: the difficulty's fall limit plus modifikation.
        // Example: limit 5 with modifikation -2 gives 3, so a skill falls when its draw from
        // skillFallZufall is <= 3.
        int fallmodifikation = SC_SettingTraining.skillFallGrenze[Game.Schwierigkeitsgrad] + modifikation;
        // All draws are made first and the drops applied afterwards. A type listed twice gets two
        // draws and can fall by 2.
        List<TrainingsWert.TrainingsWertTyp> zuendernWerte = new List<TrainingsWert.TrainingsWertTyp>();
        zuendernWerte.Clear();
        int chance = SC_SettingTraining.skillFallZufall;

        foreach (TrainingsWert.TrainingsWertTyp welcherWert in untrainierteSkills)
        {

            if (RandN.GetZufall(chance) <= fallmodifikation)
                zuendernWerte.Add(welcherWert);

        }

        foreach (TrainingsWert.TrainingsWertTyp element in zuendernWerte)
        {
            this.m_NutzerSpieler.addToTrainingswert(element, -1);
        }
    }

    public void addSchwerpunktAuswirkung()
    {
        //Training impact of the weekly focus units
        for (var slot = 0; slot < 3; ++slot)
        {
            for (var index = 0; index < 15; ++index)
            {
                // Adds every slot's result for all 15 value types, whatever value the slot's focus
                // holds.
                this.m_NutzerSpieler.addToTrainingswert(
                    (TrainingsWert.TrainingsWertTyp) index,
                    this.schwerpunktTrainingsEinheiten[slot].getResultatWertVonFeld(
                        (TrainingsWert.TrainingsWertTyp) index));
            }
        }
    }

    public void Urlaubsbeginn() => this.m_Status = SpielerStatus.urlaub;

    public void UrlaubsEnde()
    {
        // Yesterday's world day. It is compared with each holiday's end day to decide which booked
        // holiday (0 summer, 1 winter) to cancel before status returns to aktiv.
        var gestern = (ushort) (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Welttag - 1);
        if (Urlaub_H.sommerurlaubEndTag.Welttag == gestern)
            Game.getcurrentPlayer().UrlaubStornieren(0);
        else if (Urlaub_H.winterurlaubEndTag.Welttag == gestern)
            Game.getcurrentPlayer().UrlaubStornieren(1);
        this.m_Status = SpielerStatus.aktiv;
    }

    /// <summary>
    /// Fills the rest of the week at random, starting with the current weekday, from a fitness
    /// budget; earlier days are left as they are. Example: fitness 70 gives a budget of 50, and
    /// fitness 15 gives 0. Each chosen effort and each extra session uses up budget. Once the
    /// budget reaches 0 or below, later days draw from 2..4 only and get no extra session. Plan
    /// loyalty and focus slots are drawn at the end.
    /// </summary>
    public void CoWochenplanung()
    {
        //get the current weektag
        var aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        //get fitness to determine einsatz
        int trainingsZugehoerigkeit = this.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
        //determine how much workload each einsatz will have
        if (trainingsZugehoerigkeit > 20)
            trainingsZugehoerigkeit -= 20;
        else
            trainingsZugehoerigkeit = 0;
        //go through the trainigsweek
        for (var welcherTag = 0; welcherTag < 7; ++welcherTag)
        {
            //only continue if it is after the aktwochentag (remaining of trainingsweek)
            if (welcherTag >= aktWochentag)
            {
                //just for security, that fitness is not zero
                if (trainingsZugehoerigkeit > 0)
                {
                    // A bigger budget lowers the lowest effort that can be drawn. Next(start, 5)
                    // gives an enum value from start to 4, since the upper bound is exclusive.
                    var startEinsatz = 2; //begin with hoch
                    if (trainingsZugehoerigkeit >
                        (int) Mathf.Abs((int) SC_SettingTraining.allesGebenFitnessKosten[2]))
                        startEinsatz = 0;
                    else if (trainingsZugehoerigkeit > SC_SettingTraining.hochEinsatzFitnessKosten[2])
                        startEinsatz = 1;
                    else
                        startEinsatz = 2;
                    this.trainingsEinsatz[welcherTag] =
                        (Training_H.Einsatz) RandN.Randomizer.Next(startEinsatz, 5);
                }

                else
                {
                    this.trainingsEinsatz[welcherTag] =
                        (Training_H.Einsatz) RandN.Randomizer.Next(2, 5); 
                                            
                }

                // wenig and sparflamme cost no budget; the other three efforts cost the absolute
                // value of their third cost entry.
                switch (this.trainingsEinsatz[welcherTag])
                {
                    case Training_H.Einsatz.normal:
                        trainingsZugehoerigkeit -=
                            (int) Mathf.Abs((int) SC_SettingTraining.normalEinsatzFitnessKosten[2]);
                        break;
                    case Training_H.Einsatz.hoch:
                        trainingsZugehoerigkeit -=
                            (int) Mathf.Abs((int) SC_SettingTraining.hochEinsatzFitnessKosten[2]);
                        break;
                    case Training_H.Einsatz.allesGeben:
                        trainingsZugehoerigkeit -=
                            (int) Mathf.Abs((int) SC_SettingTraining.allesGebenFitnessKosten[2]);
                        break;
                    case Training_H.Einsatz.wenig: break;
                    case Training_H.Einsatz.sparflamme: break;
                }

                if (trainingsZugehoerigkeit > 0)
                {
                    // Only while budget remains does the day get a random extra session type from
                    // 0..23, which then costs sonderschichtFitnessKosten.
                    this.setSonderschicht(
                        welcherTag,
                        (Trainingseinheit.TrainingsEinheitTyp) RandN.Randomizer.Next(
                            0,
                            24)); //normalerweise bei 25 aufhören! - Wird aber von nichtauftretenden Dingen nicht gefiltert
                    trainingsZugehoerigkeit -=
                        (int) Mathf.Abs((int) SC_SettingTraining.sonderschichtFitnessKosten);
                }
            }
        }

        this.CoTreuePlanung();
    }

    public void CoTreuePlanung()
    {
        // Draws a loyalty level 0..4. Looser loyalty fills more focus slots (1, 2 or 3) with
        // random types 0..14, and slots not drawn keep their old values.
        this.trainingsplanTreue = (Training_H.TrainingsplanTreue) RandN.Randomizer.Next(0, 5);
        switch (this.trainingsplanTreue)
        {
            case Training_H.TrainingsplanTreue.genauFolgen:
            case Training_H.TrainingsplanTreue.weitgehendFolgen:
                this.wochenSchwerpunkt[0] = (byte) RandN.Randomizer.Next(0, 15);
                break;
            case Training_H.TrainingsplanTreue.ziemlichFolgen:
            case Training_H.TrainingsplanTreue.kaumFolgen:
                this.wochenSchwerpunkt[0] = (byte) RandN.Randomizer.Next(0, 15);
                this.wochenSchwerpunkt[1] = (byte) RandN.Randomizer.Next(0, 15);
                break;
            case Training_H.TrainingsplanTreue.nichtFolgen:
                this.wochenSchwerpunkt[0] = (byte) RandN.Randomizer.Next(0, 15);
                this.wochenSchwerpunkt[1] = (byte) RandN.Randomizer.Next(0, 15);
                this.wochenSchwerpunkt[2] = (byte) RandN.Randomizer.Next(0, 15);
                break;
        }
    }

    /// <summary>
    /// The club is always stored. Only for a real club, not Verein_H.leerMannschaft, does the
    /// calendar get the new team and the club bonus go back to 0.
    /// </summary>
    public void ChangeVerein(Verein newVerein)
    {
        this.m_SpielVerein = newVerein;
        if (this.m_SpielVerein != Verein_H.leerMannschaft)
        {
            this.m_mannschaftsKalender.m_Mannschaft = newVerein.m_mannschaft;
            this.m_HierachieBonusVerein = 0;
        }
    }

    /// <summary>
    /// Write order: status, 7 efforts, 7 extra sessions, 3 focus slots, loyalty, 15 skill bytes,
    /// fitness, diary, calendar, and the four bonuses as ints. Load reads in exactly this order, so
    /// both must change together. The focus units are not part of the saved data.
    /// </summary>
    public void Save(bool ob_alles, int vers = 0)
    {
        LoadClass.SaveByte(Convert.ToByte((object) this.m_Status));
        for (var index = 0; index < 7; ++index)
            LoadClass.SaveByte(Convert.ToByte((object) this.trainingsEinsatz[index]));
        for (var index = 0; index < 7; ++index)
            this.sonderschichten[index].Save(ob_alles, vers, true);
        for (var index = 0; index < 3; ++index)
            LoadClass.SaveByte(Convert.ToByte(this.wochenSchwerpunkt[index]));
        LoadClass.SaveByte(Convert.ToByte((object) this.trainingsplanTreue));
        // The week-start copy is written one byte per index, 0 through 14 in order.
        LoadClass.SaveByte(this.m_WochenAnfangSkill[0]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[1]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[2]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[3]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[4]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[5]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[6]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[7]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[8]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[9]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[10]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[11]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[12]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[13]);
        LoadClass.SaveByte(this.m_WochenAnfangSkill[14]);
        LoadClass.SaveByte(this.m_WochenanfangsFrische);
        this.m_Trainingstagebuch.Save(ob_alles, vers);
        this.m_mannschaftsKalender.Save(ob_alles, vers);

        LoadClass.SaveInt(this.m_HierachieBonusVerein);
        LoadClass.SaveInt(this.m_HierachieBonusNational);
        LoadClass.SaveInt(this.m_HierachieBonusNational19);
        LoadClass.SaveInt(this.m_HierachieBonusNational21);
    }

    /// <summary>
    /// Mirrors Save field by field. The strings only name each value for LoadClass. Extra sessions,
    /// diary and calendar load into objects that already exist, and the bonuses pass through the
    /// clamping setters.
    /// </summary>
    public void Load(bool ob_alles, int vers = 0)
    {
        this.m_Status = (SpielerStatus) LoadClass.LadeByte("m_Status");
        for (var index = 0; index < 7; ++index)
            this.trainingsEinsatz[index] =
                (Training_H.Einsatz) LoadClass.LadeByte("trainingsEinsatz[" + (object) index + "]");
        for (var index = 0; index < 7; ++index)
            this.sonderschichten[index].Load(ob_alles, vers, false);
        for (var index = 0; index < 3; ++index)
            this.wochenSchwerpunkt[index] = LoadClass.LadeByte("wochenSchwerpunkt" + (object) index);
        this.trainingsplanTreue = (Training_H.TrainingsplanTreue) LoadClass.LadeByte("trainingsplanTreue");
        this.m_WochenAnfangSkill[0] = LoadClass.LadeByte("m_WochenAnfangSkill[0]");
        this.m_WochenAnfangSkill[1] = LoadClass.LadeByte("m_WochenAnfangSkill[1]");
        this.m_WochenAnfangSkill[2] = LoadClass.LadeByte("m_WochenAnfangSkill[2]");
        this.m_WochenAnfangSkill[3] = LoadClass.LadeByte("m_WochenAnfangSkill[3]");
        this.m_WochenAnfangSkill[4] = LoadClass.LadeByte("m_WochenAnfangSkill[4]");
        this.m_WochenAnfangSkill[5] = LoadClass.LadeByte("m_WochenAnfangSkill[5]");
        this.m_WochenAnfangSkill[6] = LoadClass.LadeByte("m_WochenAnfangSkill[6]");
        this.m_WochenAnfangSkill[7] = LoadClass.LadeByte("m_WochenAnfangSkill[7]");
        this.m_WochenAnfangSkill[8] = LoadClass.LadeByte("m_WochenAnfangSkill[8]");
        this.m_WochenAnfangSkill[9] = LoadClass.LadeByte("m_WochenAnfangSkill[9]");
        this.m_WochenAnfangSkill[10] = LoadClass.LadeByte("m_WochenAnfangSkill[10]");
        this.m_WochenAnfangSkill[11] = LoadClass.LadeByte("m_WochenAnfangSkill[11]");
        this.m_WochenAnfangSkill[12] = LoadClass.LadeByte("m_WochenAnfangSkill[12]");
        this.m_WochenAnfangSkill[13] = LoadClass.LadeByte("m_WochenAnfangSkill[13]");
        this.m_WochenAnfangSkill[14] = LoadClass.LadeByte("m_WochenAnfangSkill[14]");
        this.m_WochenanfangsFrische = LoadClass.LadeByte("m_WochenanfangsFrische");
        this.m_Trainingstagebuch.Load(ob_alles, vers);
        this.m_mannschaftsKalender.Load(ob_alles, vers);

        this.m_HierachieBonusVerein = LoadClass.LadeInt("m_HierachieBonusVerein");
        this.m_HierachieBonusNational = LoadClass.LadeInt("m_HierachieBonusNational");
        this.m_HierachieBonusNational19 = LoadClass.LadeInt("m_HierachieBonusNational19");
        this.m_HierachieBonusNational21 = LoadClass.LadeInt("m_HierachieBonusNational21");
    }
}
