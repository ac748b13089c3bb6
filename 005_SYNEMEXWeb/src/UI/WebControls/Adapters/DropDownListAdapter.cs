/*
 * Renders a DropDownList's option elements, writing only enabled items and allowing one selected
 * item at most. Each rendered value is registered for event validation. Each option's count of
 * leading spaces is appended, in render order, to a client-side array named "ddlIndent_" plus the
 * ClientID.
 */
namespace SYNEMEX.Web.UI.WebControls.Adapters {
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.Adapters;

    public class DropDownListAdapter : WebControlAdapter 
    {
        protected override void RenderContents(HtmlTextWriter writer)
        {
            DropDownList owner = this.Control as DropDownList;
            if (owner == null) return;

            ListItemCollection items = owner.Items;
            int count = items.Count;
            if (count > 0)
            {
                bool hasSelectedItems = false;
                for (int i = 0; i < count; i++)
                {
                    ListItem item = items[i];
                    // Disabled items are skipped entirely: they neither render nor register, and
                    // the indent array gets entries only for rendered options.
                    if (item.Enabled)
                    {
                        writer.WriteBeginTag("option");
                        if (item.Selected)
                        {
                            // The first selected item sets the flag; a second one throws
                            // HttpException.
                            if (hasSelectedItems)
                                throw new HttpException("Can't multiselect a DropDownList");

                            hasSelectedItems = true;

                            writer.WriteAttribute("selected", "selected");
                        }
                        writer.WriteAttribute("value", item.Value, true);
                        if ((item.Attributes != null) && (item.Attributes.Count > 0)) item.Attributes.Render(writer);
                        // Registers the value under the control's UniqueID so it passes event
                        // validation on postback; skipped when the control has no page.
                        if (owner.Page != null) owner.Page.ClientScript.RegisterForEventValidation(owner.UniqueID, item.Value);

                        writer.Write(HtmlTextWriter.TagRightChar);

                        // Count the leading spaces
                        int tabs = 0;
                        while (item.Text.Length > tabs && item.Text.Substring(tabs, 1) == " ") tabs++;
                        // Register the indent so that the form can restore it on the client
                        if (owner.Page != null) owner.Page.ClientScript.RegisterArrayDeclaration(string.Format("ddlIndent_{0}", owner.ClientID), tabs.ToString());

                        // The text is encoded whole, so "  Child" registers 2 and still writes its
                        // leading spaces.
                        HttpUtility.HtmlEncode(item.Text, writer);

                        writer.WriteEndTag("option");
                        writer.WriteLine();
                    }
                }
            }

        }
        
    }
}
