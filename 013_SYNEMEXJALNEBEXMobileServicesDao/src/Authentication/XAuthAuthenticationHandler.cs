/*
 * Issues, checks and revokes per-device bearer tokens for mobile clients, stored as Device and
 * Token rows keyed by user and device in MobileServicesContext. Authenticate verifies the username
 * and password through the login service, records the last login date, then calls CreateToken,
 * which stamps a fresh Guid and an expiry ExpiryDays ahead. Later requests present that Guid to
 * AuthenticateWithAuthToken, which builds a principal with membership roles only while the token
 * is unexpired and bound to the same device. RefreshToken and the DeleteAuthToken overloads revoke
 * tokens, and each method opens and disposes its own context.
 */
using SYNEMEX.Library.Base.DataContracts;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns;
using SYNEMEX.UserLogin.Domain;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Web;
using System.Web.Http;
using System.Web.Security;
using SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Authentication
{
    public class XAuthAuthenticationHandler : IAuthenticationHandler
    {
        private IUserLoginService LoginService;

        protected IExceptionLogger ExceptionLogger;

        public XAuthAuthenticationHandler(IUserLoginService loginService, IExceptionLogger exceptionLogger)
        {
            this.LoginService = loginService;
            this.ExceptionLogger = exceptionLogger;
        }

        /// <summary>
        /// Reads the XAuthHandler-ExpiryDays app setting once per instance and caches it in
        /// _expiryDays. A value of "7" gives 7 days, while a missing or non-integer value gives 3.
        /// A value of "0" parses, so tokens expire at creation and no lookup requiring ExpiryDate
        /// &gt; UtcNow will match them.
        /// </summary>
        public int ExpiryDays
        {
            get
            {
                if (!_expiryDays.HasValue)
                {
                    int expiry;
                    if (int.TryParse(ConfigurationManager.AppSettings["XAuthHandler-ExpiryDays"], out expiry))
                    {
                        _expiryDays = expiry;
                    }
                    else
                    {
                        _expiryDays = 3;
                    }
                }

                return _expiryDays.Value;
            }
        }

        //authentication logic
        //for OAuth process see this link http://tools.ietf.org/html/rfc6749#section-4.3
        //response has to follow this format
        //http://tools.ietf.org/html/rfc6749#section-4.1.4
        public GenericPrincipal AuthenticateWithAuthToken(Guid authToken, string deviceId)
        {
            // Stays null when no token matches or the membership user is gone, so callers get null
            // rather than an exception.
            GenericPrincipal gp = null;

            using (MobileServicesContext db = new MobileServicesContext())
            {
                // All three conditions must hold, so a correct Guid that is expired or presented
                // from another device still yields null.
                OAuthToken oat = db.Tokens
                    .FirstOrDefault(t => t.AuthToken == authToken &&
                                        t.ExpiryDate > DateTime.UtcNow &&
                                        t.DeviceId == deviceId);

                if (oat != null)
                {
                    // Passing true marks the user online, which updates the membership
                    // last-activity time on every token check.
                    var user = Membership.GetUser(oat.UserId, true);

                    if (user != null)
                    {
                        //get the roles for this user
                        var roles = Roles.Provider.GetRolesForUser(user.UserName);

                        gp = new GenericPrincipal(new GenericIdentity(user.UserName), roles);
                    }                    
                }
            }

            return gp;
        }

        public AuthenticationReturn Authenticate(Credentials credentials)
        {
            AuthenticationReturn ret = new AuthenticationReturn();

            //cast credentials to local type
            OAuthCredentials cred = credentials as OAuthCredentials;

            //verify if they are authentication credentials compatible with XAuth
            if (cred == null)
            {
                // Anything other than OAuthCredentials is rejected with 400 before any login
                // attempt.
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest)
                {
                    Content = new StringContent("Not OAuth Credentials")
                });
            }

            UserAuthenticationResult authResult;

            Guid userId;

            try
            {
                String loginContextMode = System.Configuration.ConfigurationManager.AppSettings.Get("ServiceLoginContextType");
                String loginContextName = System.Configuration.ConfigurationManager.AppSettings.Get("loginContextName");

                // Only the exact value "Predefined" uses the named login context; any other value,
                // or an absent setting, uses the default overload.
                if (loginContextMode == "Predefined")
                {
                    if (String.IsNullOrEmpty(loginContextName))
                    {
                        // This exception is logged here and again by the catch below, which turns
                        // it into a 401 like any other login failure.
                        var ex = new UserLoginException("Attempt to login in predefined context mode with no context name set: login control's LoginContextName property not set");
                        ExceptionLogger.LogException(ex);
                        throw ex;
                    }

                    authResult = LoginService.AuthenticateUser(cred.UserName, cred.Password, loginContextName);
                }
                else
                {
                    //authenticate the user using the membersip provider (could be custom)
                    authResult = LoginService.AuthenticateUser(cred.UserName, cred.Password);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogException(ex);
                // Every login-service failure surfaces to the client as a bare 401, and the
                // details exist only in the log.
                throw new HttpResponseException(HttpStatusCode.Unauthorized);
            }

            // Both a success flag and a user id are required, so a successful result without an id
            // is still refused.
            if (!authResult.LoginSuccess || authResult.AuthenticatedUserId == null)
            {
                throw new HttpResponseException(HttpStatusCode.Unauthorized);
            }

            // CORE-1708: Now that we know the user has authenticated, update its LastLoginDate.
            userId = (Guid)authResult.AuthenticatedUserId;
            // If the membership user cannot be found, the login date update is skipped silently
            // and a token is still issued.
            var user = Membership.GetUser(userId, true);
            if (user != null)
            {
                user.LastLoginDate = DateTime.UtcNow;
                Membership.UpdateUser(user);
            }

            var deviceId = cred.DeviceId;

            //create token
            var token = CreateToken(userId, deviceId);

            ret.Token = token;

            // Roles are looked up by the username as the client typed it, not by the id the login
            // service returned.
            ret.User = new AuthenticationUser()
            {
                UserId = userId,
                Username = cred.UserName,
                Roles = Roles.GetRolesForUser(cred.UserName).Select(a => new AuthenticationUserRole() { Name = a }).ToList()
            };

            return ret;
        }

        public AuthenticationToken GetTokenDetails(Guid userId, string deviceId)
        {
            using (MobileServicesContext dbContext = new MobileServicesContext())
            {
                // Get token
                var tokenEntity = dbContext.Tokens
                    .FirstOrDefault(t => t.UserId == userId &&
                                        t.ExpiryDate > DateTime.UtcNow &&
                                        t.DeviceId == deviceId);

                // When no unexpired token exists, a token with default field values is returned
                // instead of null.
                var token = new OAuthAuthenticationToken();
                
                if (tokenEntity != null)
                {
                    token.expires_in = tokenEntity.ExpiryDate;
                    token.access_token = tokenEntity.AuthToken;
                    token.token_type = "Bearer";
                }

                return token;
            }
        }

        //create a random auth token
        public AuthenticationToken CreateToken(Guid userId, string deviceId)
        {
            //create token
            using (MobileServicesContext dbContext = new MobileServicesContext())
            {
                //get the device - the device should already exist as holds reference to all other data
                SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Device device = dbContext.Devices.Find(userId, deviceId);
                // A missing device row is created, while an existing one only has LastModified
                // touched. Find takes the key values in the model's key order, user then device.
                if (device == null)
                {
                    //should never get to this point but just in case we need to create the device
                    device = dbContext.Devices.Create();
                    device.UserId = userId;
                    device.DeviceId = deviceId;
                    dbContext.Devices.Add(device);
                }
                else
                {
                    device.LastModified = DateTime.UtcNow;
                }

                // This separate save persists the device change even if the token save below
                // fails.
                dbContext.SaveChanges();


                // Create token
                var token = dbContext.Tokens.Find(userId, deviceId);

                //if the token does not exit (which is the usual case) create a new token
                if (token == null)
                {
                    // A Token row is found by the same user and device key, so each pair holds at
                    // most one row, and an existing row is reused even if expired.
                    token = dbContext.Tokens.Create();
                    token.UserId = userId;
                    token.DeviceId = deviceId;
                    dbContext.Tokens.Add(token);
                }

                // Overwriting the Guid on the reused row invalidates any earlier token for this
                // device. For example, with ExpiryDays 3, a token created at 10:00 UTC on day 1
                // expires at 10:00 UTC on day 4.
                token.AuthToken = Guid.NewGuid();
                var dt = DateTime.UtcNow;
                token.CreatedOn = dt;
                token.ExpiryDate = dt.AddDays(this.ExpiryDays);

                dbContext.SaveChanges();

                return new OAuthAuthenticationToken
                {
                    expires_in = token.ExpiryDate,
                    access_token = token.AuthToken,
                    token_type = "Bearer"
                };
            }
        }

        /// <summary>
        /// The delete only finds unexpired tokens, but CreateToken overwrites any remaining row, so
        /// the old Guid stops working either way.
        /// </summary>
        public AuthenticationToken RefreshToken(Guid userId, string deviceId)
        {
            //first delete the token
            this.DeleteAuthToken(userId, deviceId);

            //then create one
            return this.CreateToken(userId, deviceId);
        }

        /// <summary>
        /// Matches by token value alone, regardless of expiry or device, and an unknown Guid does
        /// nothing.
        /// </summary>
        public void DeleteAuthToken(Guid authToken)
        {
            using (MobileServicesContext dbContext = new MobileServicesContext())
            {
                // Get token
                var tokenEntity = dbContext.Tokens
                    .FirstOrDefault(t => t.AuthToken == authToken);

                if (tokenEntity != null)
                {
                    dbContext.Tokens.Remove(tokenEntity);
                    dbContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Expired tokens are left in place by this overload because of the expiry filter.
        /// </summary>
        public void DeleteAuthToken(Guid userId, string deviceId)
        {
            using (MobileServicesContext dbContext = new MobileServicesContext())
            {
                // Get token
                var tokenEntity = dbContext.Tokens.FirstOrDefault(t => t.UserId == userId &&
                                        t.ExpiryDate > DateTime.UtcNow &&
                                        t.DeviceId == deviceId);

                if (tokenEntity != null)
                {
                    dbContext.Tokens.Remove(tokenEntity);
                    dbContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Whatever objectType is requested, the JSON object is loaded and its properties are
        /// copied onto a new OAuthCredentials. JObject.Load expects the reader to be positioned at
        /// an object.
        /// </summary>
        public object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var credentials = new OAuthCredentials();

            JObject jObject = JObject.Load(reader);

            serializer.Populate(jObject.CreateReader(), credentials);

            return credentials;
        }

        /// <summary>
        /// Null until ExpiryDays is first read, after which it holds the parsed or fallback value.
        /// </summary>
        private int? _expiryDays = null;

        /// <summary>
        /// Adds grant_type and client_id to the base credentials, though nothing in this class
        /// reads them.
        /// </summary>
        public class OAuthCredentials : Credentials
        {
            public string grant_type { get; set; }

            public string client_id { get; set; }

        }

        /// <summary>
        /// access_token and expires_in are aliases for the base Id and Expires, so the OAuth-style
        /// names and the base fields always agree. expires_in holds an absolute UTC time, not a
        /// number of seconds.
        /// </summary>
        public class OAuthAuthenticationToken : AuthenticationToken
        {
            public Guid access_token
            {
                get
                {
                    return this.Id;
                }
                set
                {
                    this.Id = value;
                }
            }

            public string token_type { get; set; }

            public DateTime expires_in
            {
                get
                {
                    return this.Expires;
                }
                set
                {
                    this.Expires = value;
                }
            }
        }
    }
}
