/*
 * Template container for a course description. The constructor stores the initial text in Text.
 * GetText ignores Text and returns the Text of the first direct child that implements
 * IEditableTextControl, or an empty string when there is none.
 */
namespace SYNEMEX.JALNEBEX.VLE.WebControls.Templates
{
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Text for the quick view window of courses
    /// </summary>
    public class DescriptionContainer : CompositeControl, ITextControl
    {
        public string Text { get; set; }

        internal DescriptionContainer(string data)
        {
            Text = data;
        }

        internal string GetText()
        {
            foreach (Control c in Controls)
            {
                if (c is IEditableTextControl)
                {
                    var ctrl = (IEditableTextControl)c;
                    return ctrl.Text;
                }
            }

            return string.Empty;
        }
    }
}
