using System;

namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// An error of the learning area (VLE), e.g. an action a structure does not allow.
    /// </summary>
    public class VleException : Exception
    {
        public VleException(string message) : base(message)
        {
        }
    }
}
