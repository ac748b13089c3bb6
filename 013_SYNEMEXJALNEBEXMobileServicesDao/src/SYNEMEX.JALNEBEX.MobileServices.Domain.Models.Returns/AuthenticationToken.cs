/*
 * Token id and expiry time given to a device after login.
 */
using System;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns
{
    public class AuthenticationToken
    {
        public Guid Id { get; set; }

        public DateTime Expires { get; set; }
    }
}
