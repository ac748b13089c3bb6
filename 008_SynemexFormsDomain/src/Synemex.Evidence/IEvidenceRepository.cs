using Synemex.Evidence.Models;

namespace Synemex.Evidence
{
    /// <summary>
    /// Adds evidence to a learner's record on behalf of another user; returns the new evidence id.
    /// </summary>
    public interface IEvidenceRepository
    {
        Task<string> AddEvidenceAsync(string userId, EvidenceCreateForOther evidence);
    }
}
