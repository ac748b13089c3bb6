/*
 * Validation choices for dates. The aliases share values with the upper-case members, so
 * Enum.Parse accepts either name.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum DateValidationValues
    {
        ANY,
        PAST,
        PAST_PRESENT,
        PRESENT,
        FUTURE,
        FUTURE_PRESENT,
        // The names the web controls use.
        None = ANY,
        Past = PAST,
        PastExceptToday = PAST_PRESENT,
        Today = PRESENT,
        Future = FUTURE,
        FutureExceptToday = FUTURE_PRESENT
    }
}
