/*
 * Gives each user a random GUID token saved as a profile property and checks tokens by finding the
 * profiles that hold a given value. Setting a token overwrites the previous one, so only the
 * newest token matches, and unsetting clears it. The check methods use only the first matching
 * profile.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using SYNEMEX.Web.User;

/// <summary>
/// Authentication Token Utility
/// </summary>
namespace SYNEMEX.Web.Services
{
    public class Security
    {
        public const string AuthenticationTokenProfilePropertyKey = "AuthenticationToken";

        public static void SetAuthenticationToken()
        {
            // The GUID is written in its default hyphenated string form; Save must follow, or the
            // new value is not persisted.
            HttpContext.Current.Profile.SetPropertyValue(AuthenticationTokenProfilePropertyKey, Guid.NewGuid().ToString());
            HttpContext.Current.Profile.Save();
        }

        public static void SetAuthenticationToken(string userName)
        {
            // Sets the token on a named user's profile rather than on the current request's
            // profile.
            SYNEMEX.Web.User.Utility.SetProfileProperty(userName, AuthenticationTokenProfilePropertyKey, Guid.NewGuid().ToString());
        }

        public static void UnsetAuthenticationToken()
        {
            HttpContext.Current.Profile.SetPropertyValue(AuthenticationTokenProfilePropertyKey, null);
            HttpContext.Current.Profile.Save();
        }

        public static bool UserIsAuthenticated(Guid userId, string authenticationToken)
        {
            List<SYNEMEX.Web.User.GenericProfile> users = SYNEMEX.Web.User.Utility.GetProfilesByProfileProperty(AuthenticationTokenProfilePropertyKey, authenticationToken);
            // An empty or unknown token gives no profiles and so returns false; when several
            // match, only the first is compared to userId.
            if (users.Count > 0)
            {
                if (users[0].UserId == userId) return true;
            }

            return false;
        }

        /// <summary>
        /// On a false result, user is set to null.
        /// </summary>
        public static bool AuthenticationTokenIsValid(string authenticationToken, out GenericProfile user)
        {
            List<SYNEMEX.Web.User.GenericProfile> users = SYNEMEX.Web.User.Utility.GetUsersByProfileProperty(AuthenticationTokenProfilePropertyKey, authenticationToken);
            if (users.Count > 0)
            {
                user = users[0];
                return true;
            }
            else
            {
                user = null;
                return false;
            }
        }
    }
}
