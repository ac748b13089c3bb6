namespace Synemex.Forms.Epad.Contracts;

/// <summary>
/// Reads flagged responses and assessments from the MyProgress database.
/// </summary>
public interface IMyProgressAssessmentRepository
{
}
