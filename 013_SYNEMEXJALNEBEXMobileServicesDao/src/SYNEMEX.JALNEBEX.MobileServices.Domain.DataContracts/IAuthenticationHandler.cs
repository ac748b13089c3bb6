using System;
using System.Security.Principal;
using Newtonsoft.Json;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts
{
    /// <summary>
    /// Logs devices in and checks the tokens they send back.
    /// </summary>
    public interface IAuthenticationHandler
    {
        AuthenticationReturn Authenticate(Credentials credentials);

        GenericPrincipal AuthenticateWithAuthToken(Guid authToken, string deviceId);

        AuthenticationToken GetTokenDetails(Guid userId, string deviceId);

        AuthenticationToken RefreshToken(Guid userId, string deviceId);

        void DeleteAuthToken(Guid authToken);

        void DeleteAuthToken(Guid userId, string deviceId);

        /// <summary>
        /// Reads the login request body into the credentials type this handler takes.
        /// </summary>
        object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer);
    }
}
