/*
 * The logged-in user's id, username and role list, returned with the token on login.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models.Returns
{
    public class AuthenticationUser
    {
        public Guid UserId { get; set; }

        public string Username { get; set; }

        public List<AuthenticationUserRole> Roles { get; set; }
    }
}
