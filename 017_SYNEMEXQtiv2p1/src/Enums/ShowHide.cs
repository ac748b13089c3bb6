/*
 * The two visibility values, show (0) and hide (1).
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum ShowHide
    {
        show,
        hide
    }
}
