/*
 * Tests the X-Auth token handler with a LoginService that returns a preset result or throws a
 * preset exception, and with a Logger that keeps every exception it is given. Settings that the
 * handler reads from appSettings are tested through ConfiguredHost. ConfiguredHost builds a second
 * application domain whose configuration file holds only the given settings, then runs the handler
 * there through a cross-domain proxy. The other tests build the handler directly and check how it
 * reads a JSON login body, that it refuses non-OAuth credentials, and that refused or failed
 * logins end as 401.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Http;
using Newtonsoft.Json;
using SYNEMEX.JALNEBEX.MobileServices.Dao.Authentication;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns;
using SYNEMEX.Library.Base.DataContracts;
using SYNEMEX.UserLogin.Domain;
using Xunit;

namespace Backend.Net48.Tests.MobileServices
{
    /// <summary>
    /// The token handler's rules that run before it reaches the database.
    /// </summary>
    public class XAuthAuthenticationHandlerTests
    {
        public class LoginService : IUserLoginService
        {
            /// <summary>
            /// Result is returned when Failure is null; a non-null Failure is thrown instead,
            /// whatever Result holds.
            /// </summary>
            public UserAuthenticationResult Result;
            public Exception Failure;

            public UserAuthenticationResult AuthenticateUser(string userName, string password)
            {
                if (Failure != null)
                {
                    throw Failure;
                }
                return Result;
            }

            /// <summary>
            /// The login context name is ignored, and the call takes the same path as the
            /// two-argument overload.
            /// </summary>
            public UserAuthenticationResult AuthenticateUser(string userName, string password, string loginContextName)
            {
                return AuthenticateUser(userName, password);
            }
        }

        public class Logger : IExceptionLogger
        {
            public readonly List<Exception> Logged = new List<Exception>();

            public void LogException(Exception ex)
            {
                Logged.Add(ex);
            }
        }

        /// <summary>
        /// Runs the handler in an application domain whose configuration holds the given
        /// appSettings, as the host's Web.config would.
        /// </summary>
        public class ConfiguredHost : MarshalByRefObject
        {
            /// <summary>
            /// The settings are spliced unescaped into a temporary configuration file, so they must
            /// be well-formed appSettings markup. The new domain shares this domain's base
            /// directory so that it can load the test assembly. Because ConfiguredHost derives from
            /// MarshalByRefObject, CreateInstanceAndUnwrap returns a proxy, and each method then
            /// runs inside the new domain under that configuration.
            /// </summary>
            public static ConfiguredHost With(string settings)
            {
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "<configuration><appSettings>" + settings + "</appSettings></configuration>");
                AppDomain domain = AppDomain.CreateDomain("host", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
                return (ConfiguredHost)domain.CreateInstanceAndUnwrap(typeof(ConfiguredHost).Assembly.FullName, typeof(ConfiguredHost).FullName);
            }

            public int ExpiryDays()
            {
                // Only the handler's ExpiryDays as read in the configured domain crosses back, as
                // a plain int.
                return new XAuthAuthenticationHandler(new LoginService(), new Logger()).ExpiryDays;
            }

            /// <summary>
            /// Logs in with a login service that would accept; returns the refusal's status and
            /// what was logged.
            /// </summary>
            public string Login()
            {
                var logger = new Logger();
                var handler = new XAuthAuthenticationHandler(new LoginService { Result = new UserAuthenticationResult { LoginSuccess = true, AuthenticatedUserId = Guid.NewGuid() } }, logger);
                try
                {
                    handler.Authenticate(new XAuthAuthenticationHandler.OAuthCredentials { UserName = "ann", Password = "secret", DeviceId = "phone-1" });
                    return "accepted";
                }
                catch (HttpResponseException ex)
                {
                    // Status and first logged exception come back as one string, such as
                    // "Unauthorized UserLoginException". If nothing was logged, Logged[0] throws
                    // ArgumentOutOfRangeException instead.
                    return ex.Response.StatusCode + " " + logger.Logged[0].GetType().Name;
                }
            }
        }

        /// <summary>
        /// A value of 7 is used as given, while "a week", which is not a whole number, leaves the
        /// expiry at 3 days.
        /// </summary>
        [Theory]
        [InlineData("<add key=\"XAuthHandler-ExpiryDays\" value=\"7\" />", 7)]
        [InlineData("<add key=\"XAuthHandler-ExpiryDays\" value=\"a week\" />", 3)]
        public void TokensLastTheConfiguredDaysElseThree(string settings, int expected)
        {
            Assert.Equal(expected, ConfiguredHost.With(settings).ExpiryDays());
        }

        [Fact]
        public void PredefinedLoginContextWithoutANameIsRefused()
        {
            // With a Predefined login context type and no context name configured, even an
            // accepting login service ends in 401, with a UserLoginException logged.
            Assert.Equal("Unauthorized UserLoginException", ConfiguredHost.With("<add key=\"ServiceLoginContextType\" value=\"Predefined\" />").Login());
        }

        [Fact]
        public void LoginBodyIsReadAsOAuthCredentials()
        {
            var handler = new XAuthAuthenticationHandler(new LoginService(), new Logger());
            var reader = new JsonTextReader(new StringReader("{\"username\":\"ann\",\"password\":\"secret\",\"deviceId\":\"phone-1\",\"grant_type\":\"password\"}"));
            // Read moves the reader onto the object's StartObject token, where ReadJson expects to
            // start, as it would when the serializer calls it.
            reader.Read();

            // Asked for the base Credentials type, ReadJson still returns the derived
            // OAuthCredentials. The lower-case JSON keys land on UserName, Password and DeviceId,
            // and grant_type keeps its own name.
            var credentials = Assert.IsType<XAuthAuthenticationHandler.OAuthCredentials>(handler.ReadJson(reader, typeof(Credentials), null, new JsonSerializer()));

            Assert.Equal("ann", credentials.UserName);
            Assert.Equal("secret", credentials.Password);
            Assert.Equal("phone-1", credentials.DeviceId);
            Assert.Equal("password", credentials.grant_type);
        }

        [Fact]
        public void CredentialsOtherThanOAuthAreABadRequest()
        {
            var handler = new XAuthAuthenticationHandler(new LoginService(), new Logger());

            // A plain Credentials object, even with every field filled, is refused as 400 Bad
            // Request.
            var ex = Assert.Throws<HttpResponseException>(() => handler.Authenticate(new Credentials { UserName = "ann", Password = "secret", DeviceId = "phone-1" }));

            Assert.Equal(HttpStatusCode.BadRequest, ex.Response.StatusCode);
        }

        /// <summary>
        /// There are three refusals: login declined, login accepted without a user id, and the
        /// login service throwing.
        /// </summary>
        public static IEnumerable<object[]> RefusedLogins()
        {
            yield return new object[] { new UserAuthenticationResult { LoginSuccess = false, AuthenticatedUserId = Guid.NewGuid() }, null };
            yield return new object[] { new UserAuthenticationResult { LoginSuccess = true, AuthenticatedUserId = null }, null };
            yield return new object[] { null, new UserLoginException("login store unreachable") };
        }

        [Theory]
        [MemberData(nameof(RefusedLogins))]
        public void RefusedOrFailedLoginIsUnauthorizedWithNoToken(UserAuthenticationResult result, Exception failure)
        {
            var logger = new Logger();
            var handler = new XAuthAuthenticationHandler(new LoginService { Result = result, Failure = failure }, logger);

            var ex = Assert.Throws<HttpResponseException>(() => handler.Authenticate(new XAuthAuthenticationHandler.OAuthCredentials { UserName = "ann", Password = "wrong", DeviceId = "phone-1" }));

            Assert.Equal(HttpStatusCode.Unauthorized, ex.Response.StatusCode);
            // Only the thrown failure is logged, and an ordinary refusal logs nothing.
            Assert.Equal(failure == null ? 0 : 1, logger.Logged.Count);
        }
    }
}
