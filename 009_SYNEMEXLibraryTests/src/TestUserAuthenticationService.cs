/*
 * Answers every authentication check positively and reports one fixed user id for any token. That
 * id comes from the TestUserAuthenticationServiceUserToReturn app setting when it is present and
 * non-empty, otherwise from the Membership user named administrator, falling back to Guid.Empty.
 */
using System;
using System.Configuration;
using System.Web.Security;
using SYNEMEX.Library.Domain.DataContracts;

namespace SYNEMEX.Library.Tests
{
    public class TestUserAuthenticationService : IUserAuthenticationService
    {
        #region Public Properties

        public Guid UserToReturn;

        #endregion

        #region Public Constructors

        public TestUserAuthenticationService()
        {
            var helper = ConfigurationManager.AppSettings["TestUserAuthenticationServiceUserToReturn"];

            if (helper != null)
            {
                // A non-empty setting must be a valid GUID string, otherwise the Guid constructor
                // throws FormatException.
                UserToReturn = string.IsNullOrEmpty(helper) ? GetUserAdminUser() : new Guid(helper);
            }
            else
            {
                UserToReturn = GetUserAdminUser();
            }
        }

        private static Guid GetUserAdminUser()
        {
            var adminUser = Membership.GetUser("administrator");

            if (adminUser == null)
            {
                return Guid.Empty;
            }

            // ProviderUserKey is an object; a key that is not a Guid also gives Guid.Empty.
            var id = adminUser.ProviderUserKey as Guid?;
            return (id != null) ? id.Value : Guid.Empty;
        }

        #endregion

        #region IUserAuthenticationService Members

        public bool UserIsAuthenticated(Guid userId, object authenticationToken)
        {
            return true;
        }

        public bool GetAuthenticatedUserId(string authenticationToken, out Guid userId)
        {
            userId = UserToReturn;
            return true;
        }

        public Guid GetAuthenticatedUserId(object authenticationToken)
        {
            return UserToReturn;
        }

        public object CreateAuthenticationTokenForUser(Guid userId)
        {
            // Each token is a fresh random GUID string that no other method here reads back.
            return Guid.NewGuid().ToString();
        }

        public void RemoveUsersAuthentication(Guid userId)
        {
        }

        public void DeleteAll()
        {
        }

        public object CreateAuthenticationTokenForUserNoDelete(Guid userId)
        {
            return Guid.Empty;
        }

        #endregion
    }
}
