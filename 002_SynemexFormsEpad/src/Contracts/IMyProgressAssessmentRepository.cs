using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress.Models;

namespace Synemex.Forms.Epad.Contracts;

/// <summary>
/// Reads flagged responses and assessments from the MyProgress database.
/// </summary>
public interface IMyProgressAssessmentRepository
{
  Task<IEnumerable<AllocatedAssesmentModel>> GetFlaggedResponsesAsync(IEnumerable<string> references, string whoForId, bool isStudent);
  Task<List<Assessment>> GetAssessmentsAsync(IEnumerable<string> references, string userId, string whoForId);
}
