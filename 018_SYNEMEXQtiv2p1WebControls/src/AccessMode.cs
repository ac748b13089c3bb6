/*
 * Names four access modes, exposed through the AccessMode property of IQtiRendererControl.
 */
namespace SYNEMEX.Qtiv2p1.WebControls
{
    public enum AccessMode
    {
        INSTR_VIEW,
        INSTR_RESPOND,
        STD_RESPOND,
        SUPPRESSED
    }
}
