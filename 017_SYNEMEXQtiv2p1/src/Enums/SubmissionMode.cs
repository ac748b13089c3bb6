/*
 * Declares int explicitly, with individual as 0 and simultaneous as 1.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum SubmissionMode : int
    {
        individual,
        simultaneous
    }
}
