/*
 * The four session states, with final at value 0.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum SessionStatus
    {
        final,
        initial,
        pendingResponseProcessing,
        pendingSubmission
    }
}
