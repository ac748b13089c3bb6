/*
 * Exception that CascadingLicense throws when an operation needs a persisted Id.
 */
using System;

namespace SYNEMEX.JALNEBEX.Organisations.Domain
{
    public class LicenseException : Exception
    {
        public LicenseException(string message)
            : base(message)
        { }
    }
}
