using System;

namespace SYNEMEX.Library.Domain.DataContracts
{
    /// <summary>
    /// Issues and checks the tokens that tell which user a request comes from.
    /// </summary>
    public interface IUserAuthenticationService
    {
        bool UserIsAuthenticated(Guid userId, object authenticationToken);
        bool GetAuthenticatedUserId(string authenticationToken, out Guid userId);
        Guid GetAuthenticatedUserId(object authenticationToken);
        object CreateAuthenticationTokenForUser(Guid userId);
        object CreateAuthenticationTokenForUserNoDelete(Guid userId);
        void RemoveUsersAuthentication(Guid userId);
        void DeleteAll();
    }
}
