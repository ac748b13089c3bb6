namespace Synemex.Etl.Data.Models;

/// <summary>
/// Where an apprentice stands in the programme; stored in the warehouse as its number.
/// </summary>
public enum Status
{
    Unknown = 0,
    Active = 1,
    BreakInLearning = 2,
    Withdrawn = 3,
    Completed = 4
}

/// <summary>
/// Whether the apprenticeship is studied full time or part time; stored as its number.
/// </summary>
public enum StudyIntensity
{
    Unknown = 0,
    FullTime = 1,
    PartTime = 2
}
