/*
 * Contract for creating, updating and querying meetings by user and section ids, plus a combined
 * create-or-update for response interactions.
 */
using System.Threading.Tasks;
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IMeetingDataService
    {
        Task<Meeting> CreateAsync(Meeting meeting);
        Task<List<Meeting>> GetMeetingsByUserAndSectionIdsAsync(Guid userId, List<string> sectionIds);
        Task<bool> UpdateAsync(Meeting meeting);
        Task<Meeting> CreateOrUpdateForResponseInteractionAsync(Meeting meeting);
    }
}
