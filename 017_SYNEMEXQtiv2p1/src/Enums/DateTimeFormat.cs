namespace SYNEMEX.Qtiv2p1.Enums
{
    /// <summary>
    /// Which part of a date-time value applies.
    /// </summary>
    public enum DateTimeFormat
    {
        date,
        time,
        datetime,
        // The names the web controls use.
        Date = date,
        Time = time,
        DateTime = datetime,
        DateOnly = date,
        TimeOnly = time
    }
}
