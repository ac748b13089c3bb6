/*
 * Names two manual marking modes, exposed through IQtiRendererControl.ManualMarkingMode.
 */
namespace SYNEMEX.Qtiv2p1.WebControls
{
    public enum ManualMarkingMode
    {
        AdditionOfManualMarksOnly,
        WholeRangeForQuestion
    }
}
