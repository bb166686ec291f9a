/// <summary>
/// The co-trainer's attitude, kept in the high nibble of CoTrainer.m_TrnKomp_Einstellung (0 none,
/// 1..7 with the texts Sprache.Text(141 + code), see CoTrainer.getEinstellungsString; code 5 is the
/// media-minded one that Verein.ChangeMedienInteresse checks). A named co-trainer with Schues
/// raises the chance that the team's will to win grows, one with Motivation the chance that its
/// mood grows (Mannschaft).
/// </summary>
public enum TrainerJob
{
    keine = 0,
    Schues = 1,
    Motivation = 2
}
