/*
 * A contract with one method that records a given exception.
 */
using System;

namespace SYNEMEX.Library.Base.DataContracts
{
    public interface IExceptionLogger
    {
        void LogException(Exception ex);
    }
}
