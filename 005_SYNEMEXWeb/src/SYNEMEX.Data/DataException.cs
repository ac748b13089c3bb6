using System;
using System.Runtime.Serialization;

namespace SYNEMEX.Data
{
    /// <summary>
    /// A data-layer failure, e.g. a record that was looked up and not found.
    /// </summary>
    [Serializable]
    public class DataException : Exception
    {
        public DataException() { }
        public DataException(string message) : base(message) { }
        public DataException(string message, Exception innerException) : base(message, innerException) { }
        protected DataException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// A change refused by the database because other rows still refer to the row.
    /// </summary>
    [Serializable]
    public class ForeignKeyViolationException : DataException
    {
        public ForeignKeyViolationException() { }
        public ForeignKeyViolationException(string message) : base(message) { }
        public ForeignKeyViolationException(string message, Exception innerException) : base(message, innerException) { }
        protected ForeignKeyViolationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
