namespace Synemex.Etl.Core;

/// <summary>
/// The score of one form response. Property names match the FormScoreRaw staging columns; the
/// scores are not nullable because the staging table is built from them column by column.
/// </summary>
public class FormResponseScore
{
    public string AllocatedAssessmentId { get; set; }

    public string StudentId { get; set; }

    public string RemoteId { get; set; }

    public string Origin { get; set; }

    public decimal ActualScore { get; set; }

    public decimal TotalScore { get; set; }

    public Guid? TenantId { get; set; }
}
