/*
 * Contract for fetching one organisation by id, or null when absent.
 */
using Administration.Data.Models.Structure;

namespace Administration.Data.Contracts;

public interface IOrganisationDataService
{
    Task<Organisation?> GetOrganisationByIdAsyncNonHierarchy(Guid organisationId);
}
