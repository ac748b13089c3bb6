namespace SYNEMEX.Qtiv2p1.Enums
{
    /// <summary>
    /// Allowed range of a date answer relative to the present.
    /// </summary>
    public enum DateValidationValues
    {
        ANY,
        PAST,
        PAST_PRESENT,
        PRESENT,
        FUTURE,
        FUTURE_PRESENT
    }
}
