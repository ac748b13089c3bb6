/*
 * AttributeGetViews parses these case-sensitively, so names must match the attribute text exactly.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum View
    {
        author,
        candidate,
        proctor,
        scorer,
        testConstructor,
        tutor
    }
}
