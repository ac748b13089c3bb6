/*
 * Base master page whose overridable notify panel is null unless a subclass supplies one.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYNEMEX.Web.UI
{
    public abstract class MasterPage : System.Web.UI.MasterPage
    {
        // get notify panel
        public virtual Panel NotifyPanel
        {
            get { return null; }
        }
    }
}
