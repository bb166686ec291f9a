/// <summary>
/// A weekly training diary with seven slots, each holding a training result, a special-session
/// feedback text and a world-day number. meldungenAnzahl is the write position. Result setters
/// write at that position without moving it, and setSonderschichtFeedback writes and then moves on,
/// wrapping to 0 after the seventh entry. So for each day the result has to be set before its
/// feedback. prepareWochentagebuch numbers the days from Monday and resets the position. Save
/// writes the position, the results and the feedback texts, and Load first rebuilds the day numbers
/// from the calendar's current week.
/// </summary>
public class TrainingsTagebuch
{
    private byte meldungenAnzahl;

    private string[] sonderschichtFeedback = new string[7];

    private int[] weltTagNummer = new int[7];

    private TrainingResult[] m_trainingsResult = new TrainingResult[7];

    public TrainingsTagebuch() => this.initTrainingsTagebuch();

    public void initTrainingsTagebuch()
    {
        for (var index = 0; index < 7; ++index)
        {
            this.sonderschichtFeedback[index] = "";
            this.m_trainingsResult[index] = new TrainingResult();
        }

        this.meldungenAnzahl = 0;
    }

    public void prepareWochentagebuch(int montag)
    {
        // Days are numbered one after another: a Monday of 140 gives 140..146.
        for (var index = 0; index < 7; ++index)
            this.weltTagNummer[index] = montag + index;
        this.meldungenAnzahl = 0;
    }

    public void setTrainingsResult(TrainingResult newResult)
    {
        if (this.meldungenAnzahl >= 7)
            return;
        this.m_trainingsResult[(int) this.meldungenAnzahl] = newResult;
    }

    public void setKrankheitsResult()
    {
        var newResult = new TrainingResult();
        // The illness result is built before the bounds check, but it is stored only when the
        // position is below 7.
        newResult.m_TrainerZufriedenheit = TrainingsTag.TrainingsQualitaet.krank;
        if (this.meldungenAnzahl >= 7)
            return;
        this.m_trainingsResult[(int) this.meldungenAnzahl] = newResult;
    }

    public void setSonderschichtFeedback(string newSonderschicht)
    {
        if (this.meldungenAnzahl >= 7)
            return;
        this.sonderschichtFeedback[(int) this.meldungenAnzahl] = newSonderschicht;
        ++this.meldungenAnzahl;
        // After the seventh entry the position wraps to 0, so the next week writes from slot 0
        // again.
        if (this.meldungenAnzahl != 7)
            return;
        this.meldungenAnzahl = 0;
    }

    public sbyte getFitnessAenderung(int welches) => this.m_trainingsResult[welches].m_fitnessAenderung;

    public int getTraingsResult(int welches) => this.m_trainingsResult[welches].m_spielerResultat;

    public string getTraingsResultString(int welches) => this.m_trainingsResult[welches].getTraingsResultString();

    public TrainingsTag.TrainingsQualitaet getTrainerZufriedenheit(int welche) =>
        this.m_trainingsResult[welche].m_TrainerZufriedenheit;

    /// <summary>
    /// Turns a quality into a percent. Qualities not listed, such as krank, stay at 50.
    /// </summary>
    public int getTrainerZufriedenheitsProzent(int welche)
    {
        var zufriedenheitsProzent = 50;
        switch (this.m_trainingsResult[welche].m_TrainerZufriedenheit)
        {
            case TrainingsTag.TrainingsQualitaet.hervorragend:
            case TrainingsTag.TrainingsQualitaet.weltklasse:
                zufriedenheitsProzent = 100;
                break;
            case TrainingsTag.TrainingsQualitaet.super:
                zufriedenheitsProzent = 89;
                break;
            case TrainingsTag.TrainingsQualitaet.gut:
                zufriedenheitsProzent = 84;
                break;
            case TrainingsTag.TrainingsQualitaet.normal:
                zufriedenheitsProzent = 74;
                break;
            case TrainingsTag.TrainingsQualitaet.nichtDeinTag:
                zufriedenheitsProzent = 49;
                break;
            case TrainingsTag.TrainingsQualitaet.duerftig:
                zufriedenheitsProzent = 24;
                break;
            case TrainingsTag.TrainingsQualitaet.miserabel:
            case TrainingsTag.TrainingsQualitaet.schlecht:
                zufriedenheitsProzent = 0;
                break;
        }

        return zufriedenheitsProzent;
    }

    public string getSonderschichtFeedback(int welches) => this.sonderschichtFeedback[welches];

    public int getWeltTag(int wochenTag) => this.weltTagNummer[wochenTag];

    /// <summary>
    /// Only the counter, the results and the feedback are saved. The world-day numbers are not;
    /// Load prepares them again from the calendar's current week.
    /// </summary>
    public void Save(bool ob_alles, int vers = 0)
    {
        LoadClass.SaveByte(this.meldungenAnzahl);
        for (var index = 0; index < 7; ++index)
        {
            this.m_trainingsResult[index].Save(ob_alles, vers);
            LoadClass.SaveString(this.sonderschichtFeedback[index]);
        }
    }

    public void Load(bool ob_alles, int vers = 0)
    {
        // Day numbers come from the calendar's current week. The prepare call resets the position,
        // which is then replaced by the saved value.
        prepareWochentagebuch(Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(0));
        this.meldungenAnzahl = LoadClass.LadeByte("meldungenAnzahl");
        for (var index = 0; index < 7; ++index)
        {
            this.m_trainingsResult[index].Load(ob_alles, vers);
            this.sonderschichtFeedback[index] = LoadClass.LadeString("sonderschichtFeedback[" + (object) index + "]");
        }
    }
}
