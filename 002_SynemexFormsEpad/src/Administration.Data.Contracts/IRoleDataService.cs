/*
 * Contract for fetching the full list of roles at once.
 */
using Administration.Data.Models.Structure;

namespace Administration.Data.Contracts;

public interface IRoleDataService
{
    Task<IEnumerable<Role>> GetAllRolesNonHierarchy();
}
