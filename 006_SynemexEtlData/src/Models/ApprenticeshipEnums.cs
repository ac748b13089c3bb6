namespace Synemex.Etl.Data.Models;

/// <summary>
/// Where an apprentice stands in the programme; stored in the warehouse as its number.
/// </summary>
public enum Status
{
}

/// <summary>
/// Whether the apprenticeship is studied full time or part time; stored as its number.
/// </summary>
public enum StudyIntensity
{
}
