using System;

namespace SYNEMEX.Library.IoC
{
    /// <summary>
    /// Thrown when the service registry cannot hand out a service.
    /// </summary>
    public class IoCException : Exception
    {
        public IoCException(string message) : base(message)
        {
        }
    }
}
