/*
 * Exception type that passes only a message string to its base.
 */
using System;

namespace SYNEMEX.JALNEBEX.Organisations.Domain
{
    public class OrganisationException: Exception
    {
        public OrganisationException(string message):base (message){ }
    }
}
