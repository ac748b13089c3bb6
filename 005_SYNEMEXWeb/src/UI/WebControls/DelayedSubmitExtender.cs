/*
 * Declares an AJAX Control Toolkit extender for any Control that attaches the embedded
 * DelayedSubmitBehavior.js script plus the toolkit timer script it requires. Its single Timeout
 * setting is kept as a string in extender property state for the client behavior.
 */
namespace SYNEMEX.Web.UI.WebControls
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using AjaxControlToolkit;
    using AjaxControlToolkit.Design;

    [RequiredScript(typeof(TimerScript))]
    [ClientScriptResourceAttribute("DelayedSubmit.DelayedSubmitBehavior", "SYNEMEX.Web.UI.WebControls.DelayedSubmitBehavior.js")]
    [TargetControlType(typeof(Control))]
    [Designer(typeof(DelayedSubmitDesigner))]
    public class DelayedSubmitExtender : ExtenderControlBase
    {
          
        /// <summary>
        /// The getter returns an empty string when no value has been set.
        /// </summary>
        [DefaultValue("200")]
        [ExtenderControlProperty()]
        public string Timeout
        {
            get { return GetPropertyValue("Timeout", ""); }
            set { SetPropertyValue("Timeout", value); }
        }
    }
}
