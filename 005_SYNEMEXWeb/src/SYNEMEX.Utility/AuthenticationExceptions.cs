/*
 * Declares one exception type per reason a sign-in is refused, so callers can tell the reasons
 * apart by catch clause. All four derive directly from Exception with no shared base, so catching
 * every sign-in refusal at once needs Exception or four clauses.
 */
using System;
using System.Runtime.Serialization;

namespace SYNEMEX.Utility
{
    /// <summary>Sign-in refused: no user has the name.</summary>
    [Serializable]
    public class AuthenticationInvalidUserNameException : Exception
    {
        /// <summary>
        /// Without a message, the exception carries a fixed default text; the other refusal types
        /// follow the same pattern.
        /// </summary>
        public AuthenticationInvalidUserNameException() : base("The user name is not known") { }
        /// <summary>
        /// A given message replaces the default text entirely.
        /// </summary>
        public AuthenticationInvalidUserNameException(string message) : base(message) { }
        /// <summary>
        /// This serialization constructor goes with [Serializable] so the exception can be rebuilt
        /// after crossing an AppDomain or remoting boundary.
        /// </summary>
        protected AuthenticationInvalidUserNameException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>Sign-in refused: the account is not approved.</summary>
    [Serializable]
    public class AuthenticationAccountNotApprovedException : Exception
    {
        public AuthenticationAccountNotApprovedException() : base("The account is not approved") { }
        public AuthenticationAccountNotApprovedException(string message) : base(message) { }
        protected AuthenticationAccountNotApprovedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>Sign-in refused: the account is locked out.</summary>
    [Serializable]
    public class AuthenticationAccountLockedOutException : Exception
    {
        public AuthenticationAccountLockedOutException() : base("The account is locked out") { }
        public AuthenticationAccountLockedOutException(string message) : base(message) { }
        protected AuthenticationAccountLockedOutException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>Sign-in refused: the password does not match.</summary>
    [Serializable]
    public class AuthenticationInvalidPasswordException : Exception
    {
        public AuthenticationInvalidPasswordException() : base("The password is not valid") { }
        public AuthenticationInvalidPasswordException(string message) : base(message) { }
        protected AuthenticationInvalidPasswordException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
