using System;
using UnityEngine;


/// <summary>
/// Advisor with a character type that is stored as a single byte.
/// </summary>
public class Berater : Angestellter
{
    //spezieller Charakter des Beraters
    private Enums.BeraterCharakter beraterCharakter;

    public Berater()
    {

    }
    //Konstruktor der BeraterKlasse 
    public Berater(byte newAlter, byte newID, byte newKompetenz, int newCharakter)
        : base(newAlter, newID, newKompetenz)
    {//ruft den Konstruktor der Basisklasse auf
        beraterCharakter = (Enums.BeraterCharakter)(newCharakter);
    }
    //stellt Attribute von diesem Angestellten wieder her
    protected override void restoreAngestelltenData()
    {
        // Fixed name and gender per appearance ID 0 to 19; any other ID leaves the name and gender
        // unchanged.
        switch (m_ID)
        {
            case 0://Name, Geschlecht und Kompetenz wird bestimmt
                m_Name = "Jonas Böhm";
                istWeiblich = false;
                break;
            case 1:
                m_Name = "Monika Wechsler";
                istWeiblich = true;
                break;
            case 2:
                m_Name = "Paul Ackermann";
                istWeiblich = false;
                break;
            case 3:
                m_Name = "Christian Gerstner";
                istWeiblich = false;
                break;
            case 4:
                m_Name = "Bernd König";
                istWeiblich = false;
                break;
            case 5:
                m_Name = "Kristin Kästner";
                istWeiblich = true;
                break;
            case 6:
                m_Name = "Jürgen Grünewald";
                istWeiblich = false;
                break;
            case 7:
                m_Name = "Mario Jäger";
                istWeiblich = false;
                break;
            case 8:
                m_Name = "Felix Kohl";
                istWeiblich = false;
                break;
            case 9:
                m_Name = "Sandra Fuchs";
                istWeiblich = true;
                break;
            case 10:
                m_Name = "Florian  Eisenhauer";
                istWeiblich = false;
                break;
            case 11:
                m_Name = "Ulrich Hoch";
                istWeiblich = false;
                break;
            case 12:
                m_Name = "Lukas Wagner";
                istWeiblich = false;
                break;
            case 13:
                m_Name = "Vanessa Dresner";
                istWeiblich = true;
                break;
            case 14:
                m_Name = "Torsten Pfeiffer";
                istWeiblich = false;
                break;
            case 15:
                m_Name = "Jan Lehmann";
                istWeiblich = false;
                break;
            case 16:
                m_Name = "Dieter Kuhn";
                istWeiblich = false;
                break;
            case 17:
                m_Name = "Mandy Borger";
                istWeiblich = true;
                break;
            case 18:
                m_Name = "Phillipp Neudorf";
                istWeiblich = false;
                break;
            case 19:
                m_Name = "Daniel Schulze";
                istWeiblich = false;
                break;
        }
    }
    //gibt speziellen Charakter des Beraters zurück
    public Enums.BeraterCharakter getBeraterCharakter()
    {
        return beraterCharakter;
    }
    //gibt Text zurueck, welcher Charakter dieser Berater hat
    public override String getSpezialisierungsString(bool leerSpezialisierungAnzeigen)
    {
        String retValue = "";

        switch (beraterCharakter)
        {
            case Enums.BeraterCharakter.keine:
                if(leerSpezialisierungAnzeigen)
                    retValue = Sprache.Text(67);
                break;
            case Enums.BeraterCharakter.Faehigkeitsentwicklung:
                retValue = Sprache.Text(1029);//"Fähigkeitsentwickler";
                break;
            case Enums.BeraterCharakter.Sparfuchs:
                retValue = Sprache.Text(1028);//"Sparfuchs";
                break;
            case Enums.BeraterCharakter.LifeCoach:
                retValue = Sprache.Text(1027);//"Lifecoach";
                break;
            case Enums.BeraterCharakter.Partnerberater:
                retValue = Sprache.Text(1026);//"Partnervermittler";
                break;
        }
        return retValue;
    }
    //gibt einen Text fuer die Wirkung des Charakters zurueck
    public String getBeraterCharakterWirkungsString()//Wenn man die Angestellte anklickt dann sieht man eine Information u.a der Wert der auf das Training einwirkt
    {
        String retValue = "";

        switch (beraterCharakter)
        {
            case Enums.BeraterCharakter.keine:
                retValue = Sprache.Text(67);
                break;
            case Enums.BeraterCharakter.Faehigkeitsentwicklung:
                retValue = Sprache.Text(1031); //Öfter einen Skillpunkt bei Trainings/Großveranstaltungen erhalten (wenn nicht schon)
                break;
            case Enums.BeraterCharakter.Sparfuchs:
                retValue = Sprache.Text(1030); //Chance auf erfolgreiche Verhandlung (und damit günstigere Konditionen) ist höher."; //Verhandlungen von Ausgaben sind gunstiger, geringe Anzeige von Rabatten bei Einkäufen
                break;
            case Enums.BeraterCharakter.LifeCoach:
                retValue = Sprache.Text(186);//"Anzeige erhöhter Chance für Erfolg im nächsten Termin.";/ "Erhöht die Chance auf einen Fitnessanstieg (Bei Vorhandensein eines Fitnesstrainer zudem das Entwicklungspotential eines Schülers).";
                break;
            case Enums.BeraterCharakter.Partnerberater:
                retValue = Sprache.Text(203);// "Anzeige von Sympathiepunkten für familiäre Interaktionen."; //Anzeige des Erfolgs jeweiliger Dates und Flirts.";
                break;
        }
        return retValue;
    }


    public override  void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);
        // Written after the base fields; Load reads it in the same position.
        LoadClass.SaveByte(Convert.ToByte(beraterCharakter));
    }
    public override  void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);
   
        beraterCharakter = (Enums.BeraterCharakter)LoadClass.LadeByte("beraterCharakter");
    }
}
