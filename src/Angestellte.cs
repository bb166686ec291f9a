/*
 * Holds the four staff slots of one Nutzer, each null while nobody is hired, and runs their
 * monthly cycle. A caller passes slot index 0 to 3 (adviser, fitness trainer, physio, personal
 * coach) to GehaelterBezahlen, which books that slot's salary as an expense and then counts its
 * contract down one month. When the count ends, the employee's name goes out by mail, the matching
 * contract in m_Verhandlungen is ended and the slot is emptied.
 */
using UnityEngine;


public class Angestellte
{
    /// <summary>
    /// Owner whose account, negotiations and mailbox every salary and termination step goes
    /// through; set once in the constructor.
    /// </summary>
    private Nutzer m_Nutzer;

    public Berater m_Berater = null;
    public FitnessTrainer m_FitnessTrainer = null;
    public Physio m_Physio = null;
    public PersonalCoach m_PersonalCoach = null;

    public Angestellte(Nutzer n)
    {
        m_Nutzer = n;
    }
    /// <summary>
    /// welcher picks the slot, and any value other than 0 to 3 books nothing. The amount comes from
    /// getBeraterMonatskosten with the same index, and an empty slot is skipped without a charge.
    /// </summary>
    public void GehaelterBezahlen(int welcher)
    {
        switch ( welcher)
        { 
            case 0:
                if (m_Berater != null) {
                    m_Nutzer.AusgabenVerrechnen(m_Nutzer.m_Verhandlungen.getBeraterMonatskosten(welcher), Kalkulation.Kontobewegung.beraterGehalt, m_Berater.getName());
                }
                break;
            case 1:
                if (m_FitnessTrainer != null)
                {
                    m_Nutzer.AusgabenVerrechnen(m_Nutzer.m_Verhandlungen.getBeraterMonatskosten(welcher), Kalkulation.Kontobewegung.fitnessTrainerGehalt, m_FitnessTrainer.getName());
                }
                break;
            case 2:
                if (m_Physio != null)
                {
                    m_Nutzer.AusgabenVerrechnen(m_Nutzer.m_Verhandlungen.getBeraterMonatskosten(welcher), Kalkulation.Kontobewegung.physioGehalt, m_Physio.getName());
                }
                break;
            case 3:
                if (m_PersonalCoach != null)
                {
                    m_Nutzer.AusgabenVerrechnen(m_Nutzer.m_Verhandlungen.getBeraterMonatskosten(welcher), Kalkulation.Kontobewegung.personalCoachGehalt, m_PersonalCoach.getName());
                }
                break;
        }
        // Runs after the salary booking, so the month in which a contract ends is still paid. It
        // runs for every index, filled or not, and goes through m_Nutzer.angestellte rather than
        // this object.
        m_Nutzer.angestellte.BeraterlaufzeitVerkuerzen(welcher);
    }
    void BeraterlaufzeitVerkuerzen(int welcher)
    {
        // The three strings handed to receiveMail: a Sprache text chosen per slot, the employee's
        // name and an empty third entry.
        string[] personalmeldung = new string[3];
        switch (welcher)
        {
            case 0:
                // An empty slot short-circuits before the contract counter is touched. The name is
                // read and the contract ended before the slot is nulled, because getName on null
                // would fail.
                if ((m_Berater != null) && (m_Berater.BeraterlaufzeitVerkuerzen()))
                {
                    personalmeldung[0] = Sprache.Text(346);
                    personalmeldung[1] = m_Berater.getName();
                    personalmeldung[2] = "";
                    m_Nutzer.m_Mailbox.receiveMail(3, personalmeldung);
                    m_Nutzer.m_Verhandlungen.BeratervertragKuendigen();
                    m_Berater = null;
                }
                break;
            case 1:
                if ((m_FitnessTrainer != null) && (m_FitnessTrainer.BeraterlaufzeitVerkuerzen()))
                {
                    personalmeldung[0] = Sprache.Text(347);
                    personalmeldung[1] = m_FitnessTrainer.getName();
                    personalmeldung[2] = "";
                    m_Nutzer.m_Mailbox.receiveMail(3, personalmeldung);

                    m_Nutzer.m_Verhandlungen.FitnesTrainerVertragKuendigen();
                    m_FitnessTrainer = null;
                }
                break;
            case 2:
                if ((m_Physio != null) && (m_Physio.BeraterlaufzeitVerkuerzen()))
                {
                    personalmeldung[0] = Sprache.Text(349);
                    personalmeldung[1] = m_Physio.getName();
                    personalmeldung[2] = "";
                    m_Nutzer.m_Mailbox.receiveMail(3, personalmeldung);

                    m_Nutzer.m_Verhandlungen.PhysioVertragKuendigen();
                    m_Physio = null;
                }
                break;
            case 3:
                if ((m_PersonalCoach != null) && (m_PersonalCoach.BeraterlaufzeitVerkuerzen()))
                {
                    personalmeldung[0] = Sprache.Text(1999);
                    personalmeldung[1] = m_PersonalCoach.getName();
                    personalmeldung[2] = "";
                    m_Nutzer.m_Mailbox.receiveMail(3, personalmeldung);

                    m_Nutzer.m_Verhandlungen.PersonalCoachVertragKuendigen();
                    m_PersonalCoach = null;
                }
                break;

        }
    }
}
