/*
 * Helpers that build form markup by extending a ControlCollection. Each creates a control, appends
 * it to the collection, sets a CSS class or text on it and returns it so the caller can nest more
 * content. The AddButton overloads all end in the overload that takes text and causesValidation,
 * which creates and appends the button. The handler overloads then wire either a Command handler
 * with a command name or a plain Click handler. AddRequiredToLabel puts a "required" marker and a
 * validator inside a Label and binds them to another control by ID.
 */
#region Using Directives

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    public static class FormControlExtensions
    {
        /// <summary>
        /// Creates an ol with class "textentry" and returns it, so the caller can add list items
        /// for text-entry fields.
        /// </summary>
        internal static HtmlGenericControl TextEntryOrderedList(this ControlCollection controls)
        {
            var container = new HtmlGenericControl("ol");
            controls.Add(container);
            container.Attributes.Add("class", "textentry");
            return container;
        }

        /// <summary>
        /// Appends a raw br tag as a Literal, so it is written to the output unencoded.
        /// </summary>
        internal static void AddLineBreak(this ControlCollection controls)
        {
            controls.Add(new Literal { Text = "<br/>" });
        }

        internal static HtmlGenericControl CreateButtonParagraph(this ControlCollection controls)
        {
            var container = new HtmlGenericControl("p");
            controls.Add(container);
            container.Attributes.Add("class", "buttons");
            return container;
        }

        /// <summary>
        /// Command variant: the same handler can serve several buttons, told apart in the handler
        /// by the CommandName set from action.
        /// </summary>
        internal static Button AddButton(this ControlCollection controls, string text, string action, CommandEventHandler handler, bool causesValidation)
        {
            var button = AddButton(controls, text, causesValidation);
            button.Command += handler;
            button.CommandName = action;
            return button;
        }


        /// <summary>
        /// Click variant for buttons that need no command name.
        /// </summary>
        internal static Button AddButton(this ControlCollection controls, string text, System.EventHandler handler, bool causesValidation)
        {
            var button = AddButton(controls, text, causesValidation);
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// A button that does not cause validation (pass causesValidation for one that does).
        /// </summary>
        internal static Button AddButton(this ControlCollection controls, string text, string action, CommandEventHandler handler)
        {
            // Passes false for causesValidation, so these buttons skip page validation.
            return AddButton(controls, text, action, handler, false);
        }

        internal static Button AddButton(this ControlCollection controls, string text, System.EventHandler handler)
        {
            return AddButton(controls, text, handler, false);
        }

        /// <summary>
        /// The base overload that every other AddButton calls; it appends the button before setting
        /// its text.
        /// </summary>
        internal static Button AddButton(this ControlCollection controls, string text, bool causesValidation)
        {
            var button = new Button();
            controls.Add(button);
            button.Text = text;
            // Only a false value is written. When causesValidation is true the Button keeps its
            // own default, which also causes validation.
            if (!causesValidation)
                button.CausesValidation = false;
            return button;
        }

        internal static HtmlGenericControl AddHtmlGenericControl(this ControlCollection controls, string tag)
        {
            var container = new HtmlGenericControl(tag);
            controls.Add(container);
            return container;
        }

        /// <summary>
        /// Same as the tag-only overload, plus a class attribute taken from CssClass.
        /// </summary>
        internal static HtmlGenericControl AddHtmlGenericControl(this ControlCollection controls, string tag, string CssClass)
        {
            var container = AddHtmlGenericControl(controls, tag);
            container.Attributes.Add("class", CssClass);
            return container;
        }

        /// <summary>
        /// Text is emitted as given without encoding, so callers must pass markup-safe text.
        /// </summary>
        internal static Literal AddLiteralText(this ControlCollection controls, string text)
        {
            var literal = new Literal { Text = text };
            controls.Add(literal);
            return literal;
        }

        /// <summary>
        /// Both the em marker and the validator become children of the label, so they render inside
        /// it. controlId must be the ID of a control the validator can resolve.
        /// </summary>
        internal static void AddRequiredToLabel(this Label label, string controlId)
        {
            var required = new HtmlGenericControl("em");
            label.Controls.Add(required);
            required.InnerText = "required";
            required.Attributes.Add("class", "required");

            // The validator shows only "*" when the field is empty. It is styled through the
            // "required-message" class.
            var requiredValidator = new RequiredFieldValidator();
            label.Controls.Add(requiredValidator);
            requiredValidator.ErrorMessage = "*";
            requiredValidator.ControlToValidate = controlId;
            requiredValidator.CssClass = "required-message";
        }

        internal static void AddInstructions(this ControlCollection controls, string instruction)
        {
        }
    }
}
