/*
 * Outcome of a login check: success flag and user id.
 */
using System;

namespace SYNEMEX.UserLogin.Domain
{
    public class UserAuthenticationResult
    {
        public bool LoginSuccess { get; set; }

        public Guid? AuthenticatedUserId { get; set; }
    }
}
