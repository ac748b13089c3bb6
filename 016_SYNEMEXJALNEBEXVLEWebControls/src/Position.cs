/*
 * Placement option: None is the zero default, otherwise Above or Below.
 */
namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    public enum Position 
    {
        None = 0,

        Above = 1,

        Below = 2
    }
}
