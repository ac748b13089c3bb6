using System.Web.UI;

namespace SYNEMEX.JALNEBEX.VLE.WebControls.Templates
{
    /// <summary>
    /// Control added to hold a naming container.
    /// </summary>
    public class NamingContainerControl : Control , INamingContainer
    {
    }
}
