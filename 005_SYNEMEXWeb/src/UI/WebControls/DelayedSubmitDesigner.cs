/*
 * Design-time support for DelayedSubmitExtender, taken wholly from the toolkit's base designer.
 */
namespace SYNEMEX.Web.UI.WebControls
{
    using AjaxControlToolkit.Design;

    internal class DelayedSubmitDesigner : ExtenderControlBaseDesigner<DelayedSubmitExtender>
    {
    }
}
