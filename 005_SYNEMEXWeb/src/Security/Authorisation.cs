using System;
using System.Web;
using System.ServiceModel;
using System.Configuration.Provider;
using System.Security.Cryptography;


namespace SYNEMEX.Web.Security
{
    /// <summary>
    /// Methods for authorisation.
    /// </summary>
    public static class Authorisation
    {
        /// <summary>
        /// The key to store an authentication/authorisation token in the session state.
        /// </summary>
        public const string AuthenticationTokenKey = "SYNEMEX.Web.AuthenticationToken";
        
        /// <summary>
        /// Checks if the supplied token is equal to the current authentication token.
        /// </summary>
        /// <param name="authToken">Authentication/Authorisation token</param>
        /// <returns>True if authorised; otherwise false.</returns>
        public static bool IsAuthorised(string authToken)
        {
            // Needs a current request with session state enabled; otherwise HttpContext.Current or
            // Session is null and this throws.
            if (HttpContext.Current.Session[Authorisation.AuthenticationTokenKey] == null)
            {
                return false;
            }
            // An ordinal, case-sensitive comparison. A null authToken never matches, because only
            // non-null tokens are stored.
            return HttpContext.Current.Session[Authorisation.AuthenticationTokenKey].ToString() == authToken;
        }
        
        /// <summary>
        /// Calls <see cref="IsAuthorised"/>, and causes an <exception cref="AuthorisationException"/> 
        /// to be raised if access is denied.
        /// </summary>
        /// <param name="authToken">Authentication/Authorisation token</param>
        public static void Authorise(string authToken)
        {
            if(!IsAuthorised(authToken))
            {
                // The exception is raised on a missing session token as well as on a mismatch.
                throw new AuthorisationException();
            }
        }
        
        /// <summary>
        /// Retrieve the current authentication token from session state.
        /// </summary>
        /// <returns>The current authentication token, or null if there isn't one.</returns>
        internal static string GetCurrentAuthenticationToken()
        {
            if (HttpContext.Current.Session[Authorisation.AuthenticationTokenKey] != null)
            {
                return HttpContext.Current.Session[Authorisation.AuthenticationTokenKey].ToString();
            }
            return null;
        }
        
        /// <summary>
        /// Creates an authentication token (or uses the current one), stores this in the
        /// session state, and returns the token.
        /// </summary>
        /// <returns>The authentication token.</returns>
        public static string CreateAuthenticationToken()
        {
            string authToken = GetCurrentAuthenticationToken();
            // One token per session: repeated calls return the same value until the session ends.
            // The new value is a lower-case, hyphenated GUID string of 36 characters.
            if (authToken == null)
            {
                authToken = Guid.NewGuid().ToString();
                HttpContext.Current.Session[Authorisation.AuthenticationTokenKey] = authToken;
            }
            return authToken;
        }
        
    }
}
