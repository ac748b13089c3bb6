using System.Web.UI.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// The free-text box beside the listed choices of a custom choice interaction, where the
    /// candidate types an answer of their own ("other").
    /// </summary>
    public class OtherTextControl : TextBox
    {
        public OtherTextControl()
        {
            CssClass = "otherText";
        }
    }
}
