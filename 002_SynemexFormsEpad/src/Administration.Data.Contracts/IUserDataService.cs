using Administration.Data.Models.Structure;

namespace Administration.Data.Contracts;

/// <summary>
/// Finds users by email and creates users outside the organisation hierarchy.
/// </summary>
public interface IUserDataService
{
    Task<User?> GetSimpleUserByEmail(string tenantId, string email);

    Task<User> CreateUserNoHierarchy(User user, string authToken, string tenantId, bool sendInvite, bool isIntegration, Guid createdForUserId);
}
