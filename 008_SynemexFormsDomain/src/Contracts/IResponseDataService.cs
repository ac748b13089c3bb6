/*
 * Saves the item responses of one form response into a named database and container, returning an
 * int.
 */
using System.Threading.Tasks;
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IResponseDataService
    {
        Task<int> SaveItemResponsesAsync(
            FormResponseWithMetadata formResponse,
            string databaseName,
            string containerName);
    }
}
