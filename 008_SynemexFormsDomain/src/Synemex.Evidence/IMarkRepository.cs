using Synemex.Evidence.Models;

namespace Synemex.Evidence
{
    /// <summary>
    /// Adds a grading-scheme mark to a piece of evidence on behalf of another user.
    /// </summary>
    public interface IMarkRepository
    {
        Task AddMarkAsync(string userId, MarkCreateForOther mark, string whoForId);
    }
}
