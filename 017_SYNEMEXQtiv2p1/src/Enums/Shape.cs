/*
 * Area shapes. The @default member escapes a C# keyword.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum Shape
    {
        @default,
        rect,
        circle,
        poly,
        ellipse
    }
}
