/*
 * Fitness trainer employee built on Berater, so it also carries the adviser character. A fixed
 * table keyed by appearance ID 0 to 19 supplies name, gender, age, competence and a training
 * specialization, with competence rising with the ID from 15 to 98. The specialization becomes a
 * label and an effect description through Sprache, and persistence appends one specialization byte
 * after the base and Berater fields. The table runs from both the base constructor and base Load,
 * so for IDs 0 to 19 it replaces the age and competence passed in or stored. The specialization is
 * then set again from the constructor argument or the saved byte.
 */
using System;

using UnityEngine;


/// <summary>
/// Derives from Berater, so Save and Load also handle the inherited adviser character byte, placed
/// between the base fields and this type's own byte.
/// </summary>
public class FitnessTrainer : Berater
{
    //Schwerpunkt des Fitnessstrainers 

    private Enums.FitnesTrainerCharakter fitnessCharakter;

    /// <summary>
    /// The parameterless path never applies the table, so name, age, competence and specialization
    /// stay at their defaults until Load runs.
    /// </summary>
    public FitnessTrainer()
    {
    }
    //Konstruktor von FitnessTrainer
    public FitnessTrainer(byte newAlter, byte newAussehen, byte newKompetenz, Enums.Anspruchshaltung newHaltung, int newCharakter)
        : base(newAlter, newAussehen, newKompetenz, newCharakter)
    {//ruft Konstruktor von Berater auf
        // restoreAngestelltenData has already set the table specialization during the base
        // constructor, so this argument wins. Example: ID 3 with newCharakter 1 keeps the table's
        // age 42 and competence 30 but ends with specialization (FitnesTrainerCharakter)1. The
        // same 1 also becomes beraterCharakter in Berater's constructor.
        fitnessCharakter = (Enums.FitnesTrainerCharakter)newCharakter;
    }
    //stellt die Zusätzlichen Attribute des FitnessTrainer wieder her
    protected override void restoreAngestelltenData()
    {
        // An m_ID outside 0 to 19 matches no case, so name, gender, age, competence and
        // specialization stay as the constructor or Load set them.
        switch (m_ID)
        {
            // Lowest competence in the table; 15 lies in no band of getKompetenzStufe, so this
            // trainer rates schlecht.
            case 0:
                m_Name = "Max Krause";//Name des Fitness Trainers
                istWeiblich = false;//Geschlecht des Fitness Trainers
                m_alter = 30;//Alter des Fitness Trainers
                m_kompetenz = 15;//Kompetenz des Fitness Trainers
                fitnessCharakter = Enums.FitnesTrainerCharakter.LifeCoach;//Der Fitness Trainer ist ein LifeCoach
                break;
            case 1:
                m_Name = "Petra Hertz";
                istWeiblich = true;
                m_alter = 35;
                m_kompetenz = 20;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Schleifer;
                break;
            case 2:
                m_Name = "Daniel Ebersbacher";
                istWeiblich = false;
                m_alter = 45;
                m_kompetenz = 26;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Zeitmanagement;
                break;
            // Competence 30 lies in the 21–40 band and rates normal.
            case 3:
                m_Name = "Uwe Bohm";
                istWeiblich = false;
                m_alter = 42;
                m_kompetenz = 30;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Ernaehrung;
                break;
            case 4:
                m_Name = "Lukas Baumgärtner";
                istWeiblich = false;
                m_alter = 42;
                m_kompetenz = 32;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Ernaehrung;
                break;
            case 5:
                m_Name = "Stephanie Hahn";
                istWeiblich = true;
                m_alter = 45;
                m_kompetenz = 36;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Zeitmanagement;
                break;
            case 6:
                m_Name = "Lucia Schröder";
                istWeiblich = true;
                m_alter = 27;
                m_kompetenz = 41;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Schleifer;
                break;
            // One of the three entries, IDs 7, 9 and 11, with the keine specialization. Their
            // label is empty unless the caller asks for the placeholder.
            case 7:
                m_Name = "Tim Metzger";
                istWeiblich = false;
                m_alter = 36;
                m_kompetenz = 44;
                fitnessCharakter = Enums.FitnesTrainerCharakter.keine;
                break;
            case 8:
                m_Name = "Patrick Dorr";
                istWeiblich = false;
                m_alter = 42;
                m_kompetenz = 46;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Schleifer;
                break;
            case 9:
                m_Name = "Anja Freud";
                istWeiblich = true;
                m_alter = 28;
                m_kompetenz = 51;
                fitnessCharakter = Enums.FitnesTrainerCharakter.keine;
                break;
            case 10:
                m_Name = "Maximilian Baier";
                istWeiblich = false;
                m_alter = 51;
                m_kompetenz = 54;
                fitnessCharakter = Enums.FitnesTrainerCharakter.LifeCoach;
                break;
            case 11:
                m_Name = "Michael Schmidt";
                istWeiblich = false;
                m_alter = 23;
                m_kompetenz = 59;
                fitnessCharakter = Enums.FitnesTrainerCharakter.keine;
                break;
            // Competence enters the 61–80 band here, so IDs 12 to 15 (63 to 78) rate sehrgut.
            case 12:
                m_Name = "Ralph Kunze";
                istWeiblich = false;
                m_alter = 25;
                m_kompetenz = 63;
                fitnessCharakter = Enums.FitnesTrainerCharakter.LifeCoach;
                break;
            case 13:
                m_Name = "Jennifer Pfeifer";
                istWeiblich = true;
                m_alter = 32;
                m_kompetenz = 69;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Ernaehrung;
                break;
            case 14:
                m_Name = "Roberta Löwe";
                istWeiblich = true;
                m_alter = 226;
                m_kompetenz = 75;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Schleifer;
                break;
            case 15:
                m_Name = "Lukas Lang";
                istWeiblich = false;
                m_alter = 53;
                m_kompetenz = 78;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Zeitmanagement;
                break;
            // Competence 82 and above falls in the 81–100 band, so IDs 16 to 19 rate genial.
            case 16:
                m_Name = "Jörg Wannemaker";
                istWeiblich = false;
                m_alter = 44;
                m_kompetenz = 82;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Zeitmanagement;
                break;
            case 17:
                m_Name = "Juliane Schultheiss";
                istWeiblich = true;
                m_alter = 35;
                m_kompetenz = 87;
                fitnessCharakter = Enums.FitnesTrainerCharakter.LifeCoach;
                break;
            case 18:
                m_Name = "Mike Finkel";
                istWeiblich = false;
                m_alter = 60;
                m_kompetenz = 92;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Schleifer;
                break;
            case 19:
                m_Name = "Uwe Wirtz";
                istWeiblich = false;
                m_alter = 50;
                m_kompetenz = 98;
                fitnessCharakter = Enums.FitnesTrainerCharakter.Ernaehrung;
                break;
        }
    }


    //gibt den speziellen Charakter des FitnessTrainers zurück
    public Enums.FitnesTrainerCharakter getFitnessCharakter()
    {
        return fitnessCharakter;
    }
    //gibt einen Text zurueck, welcher Schwerpunkt dieser FitnessTrainer hat
    public override String getSpezialisierungsString(bool leerSpezialisierungAnzeigen)
    {
        String retValue = "";

        // For keine the label stays empty unless leerSpezialisierungAnzeigen is true.
        // getInfoString always passes false, so its text for such a trainer ends with the
        // separator.
        switch (fitnessCharakter)
        {
            case Enums.FitnesTrainerCharakter.keine:
                if (leerSpezialisierungAnzeigen)
                    retValue = Sprache.Text(67);
                break;
            case Enums.FitnesTrainerCharakter.Zeitmanagement:
                retValue = Sprache.Text(351); //"Zeitmanagementtrainer";
                break;
            case Enums.FitnesTrainerCharakter.Schleifer:
                retValue = Sprache.Text(352); //"Hardcoretrainer";
                break;
            case Enums.FitnesTrainerCharakter.LifeCoach:
                retValue = Sprache.Text(353); //Lifecoach
                break;
            case Enums.FitnesTrainerCharakter.Ernaehrung:
                retValue = Sprache.Text(358); //Ernährung
                break;
        }
        return retValue;
    }
    //gibt einen Text fuer die Wirkung des Charakters zurueck
    public String getFitnessCharakterWirkungsString()
    {
        String retValue = "";

        // Unlike the label, keine always yields the Text(67) entry here, so the description is not
        // empty for any handled value.
        switch (fitnessCharakter)
        {
            case Enums.FitnesTrainerCharakter.keine:
                retValue = Sprache.Text(67); //Kein Spezieller
                break;
            case Enums.FitnesTrainerCharakter.Zeitmanagement:
                retValue = Sprache.Text(420); //Anzeige sehr-gut bis genialer Trainingserfolg (und damit 2 bis 3 Punkte Fitness-Anstieg). (1 bis 2 Punkte für normale Trainings).";
                break;
            case Enums.FitnesTrainerCharakter.Schleifer:
                retValue = Sprache.Text(86); // "Anzeige mieser bis normaler Stresserhöhung bei Trainings. (Fitnessanstieg durch Trainings hier krankhaft hoch!)";  
                break;
            // Same text entry as the LifeCoach effect in Berater.
            case Enums.FitnesTrainerCharakter.LifeCoach:
                retValue = Sprache.Text(186);//"Anzeige erhöhter Chance für Erfolg im nächsten Termin.";/ "Erhöht die Chance auf einen Fitnessanstieg (Bei Vorhandensein eines Fitnesstrainer zudem das Entwicklungspotential eines Schülers).";
                break;
            case Enums.FitnesTrainerCharakter.Ernaehrung:
                retValue = Sprache.Text(467);// "Anzeige erhöhte Stresswerte für den Konsum von generischen Angeboten während der Ernährung."; //Ernährung
                break;
        }
        return retValue;
    }

    /// <summary>
    /// Writes the Angestellter fields and the Berater byte first, then this byte; Load must read
    /// them in the same order.
    /// </summary>
    public override  void Save(bool ob_alles, int vers = 0)
    {

        base.Save(ob_alles, vers);
        LoadClass.SaveByte(Convert.ToByte(fitnessCharakter));
    }

    public override  void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);
   
        // Base Load has already rerun the table, which set the table specialization; this read
        // replaces it with the saved one. Age and competence stay as the table gives them for IDs
        // 0 to 19.
        fitnessCharakter = (Enums.FitnesTrainerCharakter)(LoadClass.LadeByte("charakter"));

    }
}
