using System;

namespace SYNEMEX.Library.Domain.Dates
{
    /// <summary>
    /// Dates are stored in UTC and shown in the server's local time.
    /// </summary>
    public static class SynemexDateTime
    {
        public static DateTime ToLocal(DateTime utcDateTime)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utcDateTime, DateTimeKind.Utc), TimeZoneInfo.Local);
        }
    }
}
