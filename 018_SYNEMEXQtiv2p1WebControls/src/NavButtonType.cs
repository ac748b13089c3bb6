/*
 * Names three navigation button kinds: previous, next and last item.
 */
namespace SYNEMEX.Qtiv2p1.WebControls
{
    public enum NavButtonType
    {
        PreviousItem,
        NextItem,
        LastItem
    }
}
