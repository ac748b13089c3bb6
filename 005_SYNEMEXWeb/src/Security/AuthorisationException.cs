/*
 * Defines a serializable exception for authorisation failures, passing each standard constructor
 * form straight to Exception.
 */
using System;
using System.Web;

namespace SYNEMEX.Web.Security
{
    [Serializable()]
    public class AuthorisationException : Exception
    {
        public AuthorisationException() : base() { }
        public AuthorisationException(String message) : base(message) { }
        public AuthorisationException(String message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Rebuilds the exception from serialized data, which binary serialization of a
        /// Serializable exception needs.
        /// </summary>
        protected AuthorisationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
