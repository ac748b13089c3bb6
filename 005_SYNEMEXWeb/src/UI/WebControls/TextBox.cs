namespace SYNEMEX.Web.UI.WebControls
{
    /// <summary>
    /// The text box the framework's controls create, so sites can map or adapt it apart from
    /// System.Web's own.
    /// </summary>
    public class TextBox : System.Web.UI.WebControls.TextBox
    {
    }
}
