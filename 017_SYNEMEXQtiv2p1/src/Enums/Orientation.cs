/*
 * The two layout directions, vertical (0) and horizontal (1).
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum Orientation
    {
        vertical,
        horizontal
    }
}
