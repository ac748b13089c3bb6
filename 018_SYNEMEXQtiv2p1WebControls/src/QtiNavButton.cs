using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls
{ 
    /// <summary>
    /// Link button that carries its navigation button type
    /// </summary>
    public class QtiNavButton:LinkButton
    {
        /// <summary>
        /// This auto-property is not kept in view state, so it must be set again on each request.
        /// </summary>
        public NavButtonType ButtonType { get; set; }

    }
}
