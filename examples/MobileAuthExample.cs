using System;
using System.IO;
using System.Web.Http;
using System.Web.Security;
using Newtonsoft.Json;
using SYNEMEX.JALNEBEX.MobileServices.Dao.Authentication;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns;
using SYNEMEX.Library.Base.DataContracts;
using SYNEMEX.UserLogin.Domain;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Logs a device in the way a Web API host would with the mobile token handler: reads the
    /// login body through the handler's ReadJson, authenticates it and prints the token, or the
    /// HTTP status the login is refused with: MobileAuth LOGIN.json. Passwords are checked by the
    /// ASP.NET membership provider of this program's configuration; tokens are stored through
    /// MobileServicesContext (connection string MobileServicesContext, SQL Server).
    /// </summary>
    public static class MobileAuthExample
    {
        /// <summary>
        /// Checks the name and password with the configured membership provider.
        /// </summary>
        private class MembershipLoginService : IUserLoginService
        {
            public UserAuthenticationResult AuthenticateUser(string userName, string password)
            {
                var result = new UserAuthenticationResult { LoginSuccess = Membership.ValidateUser(userName, password) };
                if (result.LoginSuccess)
                {
                    result.AuthenticatedUserId = (Guid)Membership.GetUser(userName).ProviderUserKey;
                }
                return result;
            }

            public UserAuthenticationResult AuthenticateUser(string userName, string password, string loginContextName)
            {
                return AuthenticateUser(userName, password);
            }
        }

        private class ConsoleLogger : IExceptionLogger
        {
            public void LogException(Exception ex)
            {
                Console.Error.WriteLine("logged: " + ex.GetType().Name + ": " + ex.Message);
            }
        }

        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: MobileAuth LOGIN.json");
                return 2;
            }

            var handler = new XAuthAuthenticationHandler(new MembershipLoginService(), new ConsoleLogger());
            Console.WriteLine("Tokens last {0} days", handler.ExpiryDays);

            Credentials credentials;
            using (var reader = new JsonTextReader(File.OpenText(args[0])))
            {
                reader.Read();
                credentials = (Credentials)handler.ReadJson(reader, typeof(Credentials), null, new JsonSerializer());
            }
            Console.WriteLine("Login of {0} from device {1}", credentials.UserName, credentials.DeviceId);

            try
            {
                AuthenticationReturn login = handler.Authenticate(credentials);
                Console.WriteLine(JsonConvert.SerializeObject(login, Formatting.Indented));
                return 0;
            }
            catch (HttpResponseException ex)
            {
                Console.WriteLine("Refused: {0} {1}", (int)ex.Response.StatusCode, ex.Response.StatusCode);
                return 0;
            }
        }
    }
}
