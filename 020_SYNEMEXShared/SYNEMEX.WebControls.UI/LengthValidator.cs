using System.ComponentModel;
using System.Web.UI.WebControls;

namespace SYNEMEX.WebControls.UI
{
    /// <summary>
    /// Validates that the text of the control to validate is at most MaximumLength characters;
    /// an empty value passes (pair it with a RequiredFieldValidator).
    /// </summary>
    public class LengthValidator : BaseValidator
    {
        [Bindable(true), Category("Behavior"), DefaultValue(0)]
        public int MaximumLength
        {
            get { return (int)(ViewState["MaximumLength"] ?? 0); }
            set { ViewState["MaximumLength"] = value; }
        }

        protected override bool EvaluateIsValid()
        {
            return (GetControlValidationValue(ControlToValidate) ?? string.Empty).Length <= MaximumLength;
        }
    }
}
