/*
 * Satisfies IExceptionLogger with a virtual LogException that discards every exception.
 */
using System;
using SYNEMEX.Library.Base.DataContracts;

namespace SYNEMEX.Library.Tests.Mocks
{
	public class MockExceptionLogger : IExceptionLogger
	{
		public virtual void LogException(Exception ex)
		{
		}
	}
}
