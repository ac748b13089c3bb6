/*
 * Contract for fetching a single user status by its id.
 */
using Administration.Data.Models.Structure;

namespace Administration.Data.Contracts;

public interface IUserStatusDataService
{
    Task<UserStatus> GetUserStatus(Guid userStatusId);
}
