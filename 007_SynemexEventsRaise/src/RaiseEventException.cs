/*
 * Custom exception type with the three usual constructors, which pass a message and an inner
 * exception on to Exception.
 */
namespace Synemex.Events.Raise
{
    public class RaiseEventException : Exception
    {
        public RaiseEventException() { }
        public RaiseEventException(string message) : base(message) { }
        public RaiseEventException(string message, Exception inner) : base(message, inner) { }
    }
}
