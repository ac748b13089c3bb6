namespace SYNEMEX.Qtiv2p1.Enums
{
    /// <summary>
    /// Which part of a date-time value applies.
    /// </summary>
    public enum DateTimeFormat
    {
        date,
        time,
        datetime
    }
}
