/*
 * Renders radio button lists through the click-list base with default class "radioButtonList".
 * After rendering, it registers every item's value for event validation under the control's
 * UniqueID.
 */
namespace SYNEMEX.Web.UI.WebControls.Adapters
{
    using System.Web.UI;
    using System.Web.UI.WebControls;
    public class RadioButtonListAdapter : ClickListAdapterBase 
    {
        protected override string DefaultCssClass
        {
            get { return "radioButtonList"; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            RadioButtonList rbList = this.Control as RadioButtonList;
            if (rbList != null)
            {
                foreach (ListItem item in rbList.Items)
                {
                    this.Page.ClientScript.RegisterForEventValidation(this.Control.UniqueID, item.Value);
                }
            }

        }

    }
}
