using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SYNEMEX.Qtiv2p1.WebControls.CustomControls
{
    /// <summary>
    /// An HtmlGenericControl that renders as a self-closing tag (e.g. &lt;br /&gt;, &lt;img ... /&gt;)
    /// when it has no content.
    /// </summary>
    public class HtmlGenericControlWithSelfClose : HtmlGenericControl
    {
        public HtmlGenericControlWithSelfClose(string tag)
            : base(tag)
        {
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (HasControls() || !string.IsNullOrEmpty(InnerHtml))
            {
                base.Render(writer);
                return;
            }
            writer.WriteBeginTag(TagName);
            RenderAttributes(writer);
            writer.Write(HtmlTextWriter.SelfClosingTagEnd);
        }
    }
}
