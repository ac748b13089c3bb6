/*
 * Exception type used for content package and manifest errors.
 */
using System;

namespace SYNEMEX.Qtiv2p1.Ims
{
    public class ImsException : Exception
    {
        public ImsException(string message)
            : base(message)
        {
        }

        public ImsException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
