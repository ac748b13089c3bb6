/*
 * An exception type that adds no members of its own, so callers can tell it apart only by its
 * type.
 */
namespace Synemex.Etl.Data
{
    public class TemporaryEtlException : Exception
    {
        public TemporaryEtlException() : base()
        {
        }

        public TemporaryEtlException(string message) : base(message)
        {
        }

        public TemporaryEtlException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
