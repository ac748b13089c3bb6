/*
 * Renders check box lists through the shared click-list adapter, defaulting class "checkBoxList".
 */
namespace SYNEMEX.Web.UI.WebControls.Adapters
{
    public class CheckBoxListAdapter : ClickListAdapterBase 
    {
        protected override string DefaultCssClass
        {
            get { return "checkBoxList"; }
        }
        
    }
    
}
