/*
 * Exception carrying a message about a failed user login.
 */
using System;

namespace SYNEMEX.UserLogin.Domain
{
    public class UserLoginException : Exception
    {
        public UserLoginException(string message) : base(message)
        {
        }
    }
}
